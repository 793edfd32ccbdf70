/*
 * Opens the file named in the single argument and, for each stream, copies its parameters into a
 * new codec context, sets the truncated flag when DNUtils.codec_cap_truncated is nonzero for the
 * stream's decoder, and prints the codec details. The FFmpeg class wraps the native calls and is
 * shared with the tests.
 */
using System;
using System.Runtime.InteropServices;
using DNMpeg;

// A wrong argument count and a failed open both leave fc at 0, so this single check covers both.
nint fc = args.Length == 1 ? FFmpeg.open(args[0]) : 0;
if (fc == 0)
{
	Console.Error.WriteLine("usage: example <media file that FFmpeg can open>");
	return 1;
}
int nb_streams = DNUtils.get_nb_streams(fc);
Console.WriteLine($"streams: {nb_streams}");
for (int i = 0; i < nb_streams; i++)
{
	nint ac = FFmpeg.codec_context(fc, i);
	int codec_id = DNUtils.get_codec_id(ac);
	nint decoder = FFmpeg.avcodec_find_decoder(codec_id);
	// A stream whose codec has no decoder reports 0 and is not flagged.
	int truncated = decoder == 0 ? 0 : DNUtils.codec_cap_truncated(decoder);
	if (truncated != 0)
		DNUtils.set_truncated_flag(ac);
	Console.WriteLine($"{i}: codec_id {codec_id} {DNUtils.get_width(ac)}x{DNUtils.get_height(ac)} pix_fmt {DNUtils.get_pix_fmt(ac)} truncated {truncated}");
}
return 0;

// The caller's part, which the tests use too.
public static class FFmpeg
{
	[DllImport("libavformat.so.59")]
	static extern int avformat_open_input(ref nint ps, string url, nint fmt, nint options);
	[DllImport("libavformat.so.59")]
	static extern int avformat_find_stream_info(nint ic, nint options);
	[DllImport("libavcodec.so.59")]
	static extern nint avcodec_alloc_context3(nint codec);
	[DllImport("libavcodec.so.59")]
	static extern int avcodec_parameters_to_context(nint codec, nint par);
	[DllImport("libavcodec.so.59")]
	public static extern nint avcodec_find_decoder(int id);

	public static nint open(string url)
	{
		nint fc = 0;
		if (avformat_open_input(ref fc, url, 0, 0) < 0 || avformat_find_stream_info(fc, 0) < 0)
			return 0;
		return fc;
	}

	public static nint codec_context(nint fc, int i)
	{
		// Reads the pointer at offset 48 as an array of 8-byte stream pointers and takes entry i.
		nint stream = Marshal.ReadIntPtr(Marshal.ReadIntPtr(fc, 48), i * 8);
		nint ac = avcodec_alloc_context3(0);
		avcodec_parameters_to_context(ac, Marshal.ReadIntPtr(stream, 208));
		return ac;
	}
}
