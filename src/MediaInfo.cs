/*
 * Reads a media file's metadata through the native MediaInfo library and keeps it as text. The
 * constructor calls GetInfo, which creates a native handle, opens the file and asks for a fixed
 * set of fields from the general stream and the first video and audio streams. It then closes and
 * deletes the handle. The read-only properties only return the strings cached by the last GetInfo
 * call.
 */
using System;
using System.Runtime.InteropServices; //DllImport

namespace ImageGrabberII {
	public class MediaInfo {
		/// <summary>
		/// Native entry points; the LPWStr marshalling sends file names and receives results as
		/// UTF-16 strings.
		/// </summary>
		[DllImport("MediaInfo.dll")]
		private static extern IntPtr MediaInfo_New();

		[DllImport("MediaInfo.dll")]
		private static extern void MediaInfo_Delete(IntPtr Handle);
		[DllImport("MediaInfo.dll")]
		private static extern int MediaInfo_Open(IntPtr Handle,[MarshalAs(UnmanagedType.LPWStr)]string FileName);
		[DllImport("MediaInfo.dll")]
		private static extern int MediaInfo_Close(IntPtr Handle);
		[DllImport("MediaInfo.dll")]
		[return: MarshalAs(UnmanagedType.LPWStr)]
		private static extern string MediaInfo_Inform(IntPtr Handle,[MarshalAs(UnmanagedType.U4)] uint Reserved);

		[DllImport("MediaInfo.dll")] 
		[return: MarshalAs(UnmanagedType.LPWStr)]
		private static extern string MediaInfo_GetI(IntPtr Handle,[MarshalAs(UnmanagedType.U4)] StreamKind StreamKind,uint StreamNumber,uint Parameter,[MarshalAs(UnmanagedType.U4)] InfoKind KindOfInfo);
		/// <summary>
		/// GetInfo passes InfoKind.Text as KindOfInfo and InfoKind.Name as KindOfSearch for each
		/// lookup.
		/// </summary>
		[DllImport("MediaInfo.dll")]
		[return: MarshalAs(UnmanagedType.LPWStr)]
		private static extern string MediaInfo_Get(IntPtr Handle,[MarshalAs(UnmanagedType.U4)] StreamKind StreamKind,uint StreamNumber,[MarshalAs(UnmanagedType.LPWStr)]string Parameter,[MarshalAs(UnmanagedType.U4)] InfoKind KindOfInfo, [MarshalAs(UnmanagedType.U4)] InfoKind KindOfSearch);

		[DllImport("MediaInfo.dll")]
		[return: MarshalAs(UnmanagedType.LPWStr)]
		private static extern string MediaInfo_Option(IntPtr Handle,[MarshalAs(UnmanagedType.LPWStr)]string Option,[MarshalAs(UnmanagedType.LPWStr)]string Value);
		[DllImport("MediaInfo.dll")]
		private static extern int MediaInfo_State_Get(IntPtr Handle);
		[DllImport("MediaInfo.dll")]
		private static extern int MediaInfo_Count_Get(IntPtr Handle,[MarshalAs(UnmanagedType.U4)] StreamKind StreamKind,int StreamNumber);
		
		/// <summary>
		/// Each field starts empty, so a property read before GetInfo fills it returns an empty
		/// string rather than null.
		/// </summary>
		private string mDuration			="";
		private string mFileName			="";
		private string mWidth			="";
		private string mHeight			="";
		private string mAudioSampleRate	="";
		private string mVideoBitRate		="";
		private string mAudioBitRate		="";
		private string mFileSize			="";
		private string mAudioChannels	="";
		private string mAspectRatio		="";
		private string mFPS			="";
		private string mVideoCodec		="";
		private string mAudioCodec		="";

		/// <summary>
		/// These values are marshalled as U4, so the native side receives each member's position
		/// (General = 0, Video = 1, Audio = 2); reordering the members changes which stream is
		/// queried.
		/// </summary>
		private enum StreamKind {
			General,
			Video,
			Audio,
			Text,
			Chapters,
			Image
		};
		/// <summary>
		/// Also marshalled by position: Name = 0 and Text = 1, the two kinds GetInfo sends.
		/// </summary>
		private enum InfoKind {
			Name,
			Text,
			Measure,
			Options,
			NameText,
			MeasureText,
			Info,
			HowTo
		};

		private enum InfoOptions {
			ShowInInform,
			Support,
			ShowInSupported,
			TypeOfValue
		};

		/// <summary>
		/// All reading happens here, once, so the object holds a snapshot of the file at
		/// construction.
		/// </summary>
		public MediaInfo(string FileName) {
			GetInfo(FileName);
		}
		
		public void GetInfo(string FileName) {
			// The handle is local to this call, so each call to GetInfo uses a fresh handle and
			// overwrites every field.
			IntPtr Info = MediaInfo_New();
			MediaInfo_Open(Info,FileName);

			//General
			mDuration			= MediaInfo_Get(Info, StreamKind.General,0, "PlayTime/String3",InfoKind.Text, InfoKind.Name);
			// Stream number 0 selects the first stream of the given kind.
			mFileName			= MediaInfo_Get(Info, StreamKind.General,0, "FileName",InfoKind.Text, InfoKind.Name);
			mFileSize			= MediaInfo_Get(Info, StreamKind.General,0, "FileSize/String4",InfoKind.Text, InfoKind.Name);
			//Video
			mVideoCodec		= MediaInfo_Get(Info, StreamKind.Video  ,0, "Codec/String"    ,InfoKind.Text, InfoKind.Name);
			mVideoBitRate	= MediaInfo_Get(Info, StreamKind.Video  ,0, "BitRate/String"  ,InfoKind.Text, InfoKind.Name);
			// Width, Height and FrameRate are requested by bare name, while most other fields ask
			// for a "/String" variant; all are stored as returned text, so callers must parse any
			// numbers.
			mWidth			= MediaInfo_Get(Info, StreamKind.Video  ,0, "Width"           ,InfoKind.Text, InfoKind.Name);
			mHeight			= MediaInfo_Get(Info, StreamKind.Video  ,0, "Height"          ,InfoKind.Text, InfoKind.Name);
			mAspectRatio		= MediaInfo_Get(Info, StreamKind.Video  ,0, "AspectRatio/String",InfoKind.Text, InfoKind.Name);
			mFPS				= MediaInfo_Get(Info, StreamKind.Video  ,0, "FrameRate"       ,InfoKind.Text, InfoKind.Name);
			//Audio
			mAudioCodec		= MediaInfo_Get(Info, StreamKind.Audio  ,0, "Codec/String"    ,InfoKind.Text, InfoKind.Name);
			mAudioBitRate	= MediaInfo_Get(Info, StreamKind.Audio  ,0, "BitRate/String"  ,InfoKind.Text, InfoKind.Name);
			mAudioChannels	= MediaInfo_Get(Info, StreamKind.Audio  ,0, "Channel(s)/String",InfoKind.Text, InfoKind.Name);
			mAudioSampleRate	= MediaInfo_Get(Info, StreamKind.Audio  ,0, "SamplingRate/String",InfoKind.Text, InfoKind.Name);

			// Close comes before Delete, and the handle is not used after Delete.
			MediaInfo_Close(Info);
			MediaInfo_Delete(Info);
		}

		/// <summary>
		/// Each property returns its cached string without calling the native library.
		/// </summary>
		public string AspectRatio {
			get {
				return mAspectRatio;
			}
		}
		public string AudioBitrate {
			get {
				return mAudioBitRate;
			}
		}
		public string AudioCodec {
			get {
				return mAudioCodec;
			}
		}
		public string AudioChannels {
			get {
				return mAudioChannels;
			}
		}
		public string Duration {
			get {
				return mDuration;
			}
		}
		public string FPS {
			get {
				return mFPS;
			}
		}
		public string Width {
			get {
				return mWidth;
			}
		}
		public string Height {
			get {
				return mHeight;
			}
		}
		public string SampleRate {
			get {
				return mAudioSampleRate;
			}
		}
		public string VideoBitrate {
			get {
				return mVideoBitRate;
			}
		}
		public string VideoCodec {
			get {
				return mVideoCodec;
			}
		}
		public string FileSize {
			get {
				return mFileSize;
			}
		}
		public string FileName {
			get {
				return mFileName;
			}
		}
	}
}
