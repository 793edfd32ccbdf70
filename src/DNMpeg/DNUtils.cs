/*
 * Reads single fields from native format, codec-context and codec structures through raw pointers,
 * and sets one flag bit on a codec context. Each method casts its nint unchecked, so callers must
 * pass a live pointer of the matching structure type.
 */
namespace DNMpeg
{
	public class DNUtils
	{
		unsafe static public int get_nb_streams(nint ptr)
		{
			var fc = (AVFormatContext*)ptr;
			int retVal = fc->nb_streams;
			return retVal;
		}
		
		unsafe static public int get_codec_id(nint ptr)
		{
			var ac = (AVCodecContext*)ptr;
			var retVal = ac->codec_id;
			return retVal;
		}
		
		unsafe static public int get_width(nint ptr)
		{
			var ac = (AVCodecContext*)ptr;
			int retVal = ac->width;
			return retVal;
		}

		unsafe static public int get_height(nint ptr)
		{
			var ac = (AVCodecContext*)ptr;
			int retVal = ac->height;
			return retVal;
		}

		unsafe static public int get_pix_fmt(nint ptr)
		{
			var ac = (AVCodecContext*)ptr;
			int retVal = ac->pix_fmt;
			return retVal;
		}

		unsafe static public int codec_cap_truncated(nint ptr)
		{
			var cp = (AVCodec*)ptr;
			int CODEC_CAP_TRUNCATED = (1 << 3);
			// Returns the masked bit itself, so a codec with the capability yields 8, not 1;
			// callers should test for nonzero.
			int retVal = (cp->capabilities & CODEC_CAP_TRUNCATED);
			return retVal;
		}
		
		unsafe static public void set_truncated_flag(nint ptr)
		{
			var ac = (AVCodecContext*)ptr;
			int CODEC_FLAG_TRUNCATED = (1 << 16);
			// The OR keeps every flag already set, so repeat calls change nothing.
			ac->flags |= CODEC_FLAG_TRUNCATED;
		}
		
	}

}
