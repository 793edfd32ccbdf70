/*
 * Checks DNUtils against a sample file opened through the shared FFmpeg helpers: the stream count,
 * the first stream's codec fields, the truncated capability of two decoders, and that setting the
 * truncated flag keeps existing flag bits.
 */
using DNMpeg;
using Xunit;

public class DNUtilsTests
{
	static readonly nint fc = FFmpeg.open("sample.mpg");

	[Fact]
	public void nb_streams()
	{
		Assert.Equal(2, DNUtils.get_nb_streams(fc));
	}

	[Fact]
	public void video_stream()
	{
		nint ac = FFmpeg.codec_context(fc, 0);
		Assert.Equal(1, DNUtils.get_codec_id(ac));	// AV_CODEC_ID_MPEG1VIDEO
		Assert.Equal(320, DNUtils.get_width(ac));
		Assert.Equal(240, DNUtils.get_height(ac));
		Assert.Equal(0, DNUtils.get_pix_fmt(ac));	// AV_PIX_FMT_YUV420P
	}

	[Fact]
	public void truncated_capability()
	{
		Assert.Equal(1 << 3, DNUtils.codec_cap_truncated(FFmpeg.avcodec_find_decoder(1)));
		Assert.Equal(0, DNUtils.codec_cap_truncated(FFmpeg.avcodec_find_decoder(27)));	// AV_CODEC_ID_H264
	}

	[Fact]
	public unsafe void truncated_flag_keeps_gray()
	{
		nint ac = FFmpeg.codec_context(fc, 0);
		int* flags = (int*)(ac + 76);
		*flags = 1 << 13;
		DNUtils.set_truncated_flag(ac);
		Assert.Equal(1 << 13 | 1 << 16, *flags);
	}
}
