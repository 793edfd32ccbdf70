/*
 * Explicit-layout views of a few native FFmpeg struct fields, each placed at its byte offset and
 * leaving every other field out.
 */
using System.Runtime.InteropServices;

namespace DNMpeg
{
	// Offsets of FFmpeg 5.1 (libavformat59, libavcodec59) on 64-bit machines.
	[StructLayout(LayoutKind.Explicit)]
	internal struct AVFormatContext
	{
		[FieldOffset(44)] public int nb_streams;
	}

	[StructLayout(LayoutKind.Explicit)]
	internal struct AVCodecContext
	{
		[FieldOffset(24)] public int codec_id;
		/// <summary>
		/// The tests write this field directly at the same offset 76.
		/// </summary>
		[FieldOffset(76)] public int flags;
		[FieldOffset(116)] public int width;
		[FieldOffset(120)] public int height;
		[FieldOffset(136)] public int pix_fmt;
	}

	[StructLayout(LayoutKind.Explicit)]
	internal struct AVCodec
	{
		[FieldOffset(24)] public int capabilities;
	}
}
