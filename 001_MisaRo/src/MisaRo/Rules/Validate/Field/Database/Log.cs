/*
 * Appends text to log files inside a folder of its own that each instance picks under a root
 * directory. When root is null or empty the instance is disabled and both Write overloads do
 * nothing. Each Write opens a file named by the current time to the millisecond plus the function
 * name, appends, and closes it.
 */
using System.Collections.Generic;
using System.IO;

namespace MisaRo.Rules.Validate.Field.Database {
	internal class Log {
		internal readonly bool Enabled;
		private readonly string m_LogDir = string.Empty;

		internal Log(string root) {
			Enabled = !string.IsNullOrEmpty(root);
			if (Enabled) {
				Directory.CreateDirectory(root);
				// Probes 000, 001, 002 and so on, and keeps the first name that doesn't exist yet.
				// With 000 and 001 already present, this instance logs to 002.
				for (int dirIndex = 0;; dirIndex++) {
					m_LogDir = Path.Combine(root, string.Format("{0:D3}", dirIndex));
					if (!Directory.Exists(m_LogDir)) {
						Directory.CreateDirectory(m_LogDir);
						break;
					}
				}
			}
		}

		private string FileName(string functionName) {
			return Path.Combine(m_LogDir, string.Format("{0} {1}.txt", System.DateTime.Now.ToString("MM-dd-yyyy HH.mm.ss.fff"), functionName));
		}

		internal void Write(string functionName, string content) {
			if (Enabled) {
				StreamWriter sw = File.AppendText(FileName(functionName));
				sw.WriteLine(content);
				sw.Close();
			}
		}

		internal void Write(string functionName, List<string> content) {
			if (Enabled) {
				StreamWriter sw = File.AppendText(FileName(functionName));
				foreach (string item in content) {
					sw.WriteLine(item);
				}
				sw.Close();
			}
		}
	}
}
