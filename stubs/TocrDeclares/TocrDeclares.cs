// Stand-in for MisaRo.Ocr.TocrDeclares, the OCR engine's declarations (its calls, structs and
// constants) that Ocr/Tocr.cs derives from, written from Tocr.cs's calls. The engine behind the
// calls is Debian's tesseract (TesseractJob.cs); a job runs whole inside TOCRDoJob2.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace MisaRo.Ocr
{
	public class TocrDeclares
	{
		public enum StructId { JobInfo = 1, ProcOptions, ResultHdr, ResultItem }

		public enum JobType { FileInTextOutFmt }

		public static class Ocrpage
		{
			/// <summary>
			/// Flags OR-ed into TocrProcessOptions.StructId, above the struct id (bits 0-4) and
			/// the speed (bits 5-6).
			/// </summary>
			[Flags]
			public enum Cindotio { SmartUsage = 0, AvoidImageMatch = 0x100, DisableLexicon = 0x200 }

			/// <summary>
			/// Right, Upside and Left turn the image 90, 180 and 270 degrees clockwise before it
			/// is read; Detect lets the engine find the turn.
			/// </summary>
			public enum Orientation : byte { Normal, Right, Upside, Left, Detect }

			public enum JobStatus { NotComplete, Complete }

			/// <summary>
			/// The OCRCha values of the items that are not characters: the end of a line and the
			/// space between two words.
			/// </summary>
			public enum Character { LineDelimiter = 13, SpaceBetWords = 32 }
		}

		public struct TocrProcessOptions
		{
			public int StructId;
			public short InvertWholePage;
			public short DeskewOff;
			public byte Orientation;
			public short NoiseRemoveOff;
			public short LineRemoveOff;
			public short DeshadeOff;
			public short InvertOff;
			public short SectioningOn;
			public short MergeBreakOff;
			public short LineRejectOff;
			public short CharacterRejectOff;
			public short LexOff;
			/// <summary>
			/// Non-zero at a Windows-1252 code: that character is never reported.
			/// </summary>
			public short[] DisableCharacter;
		}

		public struct TocrJobInfo2
		{
			public int StructId;
			public int JobType;
			public string InputFile;
			public TocrProcessOptions ProcessOptions;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct TocrResultsHeader
		{
			public int StructId;
			public int YPixelsPerInch;
			public int NumItems;
		}

		/// <summary>
		/// One character (a Windows-1252 code) or one of the Ocrpage.Character marks; confidence
		/// 0 to 1, box in pixels from the top left of the image read.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct TocrResultsItem
		{
			public short StructId;
			public short OCRCha;
			public float Confidence;
			public short XPos;
			public short YPos;
			public short XDim;
			public short YDim;
		}

		public struct TocrResults
		{
			public TocrResultsHeader Hdr;
			public TocrResultsItem[] Item;
		}

		internal const int ErrorNone = 0, ErrorNoEngine = 1, ErrorBadJobNo = 2, ErrorBadStructure = 3, ErrorJobFailed = 4, ErrorBufferSize = 5;

		private static readonly object sync = new object();
		private static readonly Dictionary<int, TesseractJob> jobs = new Dictionary<int, TesseractJob>();
		private static readonly Dictionary<int, int> defaultConfig = new Dictionary<int, int>();
		private static int lastJobNo;

		/// <summary>
		/// Sets a configuration value of one engine, or with jobNo -1 the value every engine
		/// started later begins with. Parameter 0 is the error mode.
		/// </summary>
		public static int TOCRSetConfig(int jobNo, int parameter, int value)
		{
			lock (sync)
			{
				if (-1 == jobNo)
				{
					defaultConfig[parameter] = value;
					return ErrorNone;
				}
				TesseractJob job;
				if (!jobs.TryGetValue(jobNo, out job))
				{
					return ErrorBadJobNo;
				}
				job.Config[parameter] = value;
				return ErrorNone;
			}
		}

		public static int TOCRGetConfig(int jobNo, int parameter, ref int value)
		{
			lock (sync)
			{
				TesseractJob job;
				var config = jobs.TryGetValue(jobNo, out job) ? job.Config : -1 == jobNo ? defaultConfig : null;
				if (null == config)
				{
					return ErrorBadJobNo;
				}
				config.TryGetValue(parameter, out value);
				return ErrorNone;
			}
		}

		/// <summary>
		/// Starts an engine and gives its number. The licence value is not used: tesseract needs
		/// none. Fails when tesseract is not on the PATH.
		/// </summary>
		public static int TOCRInitialise(ref int jobNo, ref ulong licence)
		{
			if (null == TesseractJob.Program())
			{
				return ErrorNoEngine;
			}
			lock (sync)
			{
				jobNo = ++lastJobNo;
				jobs[jobNo] = new TesseractJob(new Dictionary<int, int>(defaultConfig));
			}
			return ErrorNone;
		}

		public static int TOCRDoJob2(int jobNo, ref TocrJobInfo2 jobInfo)
		{
			var job = Job(jobNo);
			return null == job ? ErrorBadJobNo : job.Run(jobInfo);
		}

		public static int TOCRWaitForJob(int jobNo, ref int jobStatus)
		{
			var job = Job(jobNo);
			if (null == job)
			{
				return ErrorBadJobNo;
			}
			jobStatus = (int)(job.Done ? Ocrpage.JobStatus.Complete : Ocrpage.JobStatus.NotComplete);
			return ErrorNone;
		}

		/// <summary>
		/// With a null buffer gives the size the results need; otherwise writes the header and
		/// then the items one after another into the buffer, which must hold resultsBytes bytes.
		/// </summary>
		public static int TOCRGetJobResults(int jobNo, ref int resultsBytes, IntPtr buffer)
		{
			var job = Job(jobNo);
			if (null == job || !job.Done)
			{
				return ErrorBadJobNo;
			}
			int headerSize = Marshal.SizeOf(typeof(TocrResultsHeader)), itemSize = Marshal.SizeOf(typeof(TocrResultsItem));
			int size = headerSize + job.Items.Count * itemSize;
			if (IntPtr.Zero == buffer)
			{
				resultsBytes = size;
				return ErrorNone;
			}
			if (resultsBytes < size)
			{
				return ErrorBufferSize;
			}
			var header = new TocrResultsHeader { StructId = (int)StructId.ResultHdr, YPixelsPerInch = job.YPixelsPerInch, NumItems = job.Items.Count };
			Marshal.StructureToPtr(header, buffer, false);
			for (int i = 0; i < job.Items.Count; i++)
			{
				Marshal.StructureToPtr(job.Items[i], IntPtr.Add(buffer, headerSize + i * itemSize), false);
			}
			return ErrorNone;
		}

		public static int TOCRGetJobStatusMsg(int jobNo, StringBuilder message)
		{
			var job = Job(jobNo);
			if (null == job)
			{
				return ErrorBadJobNo;
			}
			message.Length = 0;
			message.Append(job.Message.Length < message.Capacity ? job.Message : job.Message.Substring(0, message.Capacity - 1));
			return ErrorNone;
		}

		public static int TOCRShutdown(int jobNo)
		{
			TesseractJob job;
			lock (sync)
			{
				if (!jobs.TryGetValue(jobNo, out job))
				{
					return ErrorBadJobNo;
				}
				jobs.Remove(jobNo);
			}
			job.Dispose();
			return ErrorNone;
		}

		private static TesseractJob Job(int jobNo)
		{
			lock (sync)
			{
				TesseractJob job;
				return jobs.TryGetValue(jobNo, out job) ? job : null;
			}
		}
	}
}
