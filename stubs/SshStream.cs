// Stand-in for Tamir.SharpSsh.SshStream (a shell over SSH), built on SSH.NET's ShellStream.
using System;
using System.Text.RegularExpressions;
using Renci.SshNet;

namespace Tamir.SharpSsh
{
	public class SshStream
	{
		private readonly SshClient client;

		private readonly ShellStream shell;

		public SshStream(string host, string user, string password)
		{
			client = new SshClient(host, 22, user, password);
			client.Connect();
			shell = client.CreateShellStream("vt100", 80, 24, 0, 0, 4096);
		}

		public string Prompt { get; set; }

		public bool RemoveTerminalEmulationCharacters { get; set; }

		/// <summary>
		/// Reads until the prompt comes.
		/// </summary>
		public string ReadResponse()
		{
			// Unlike Tamir's ReadResponse, which keeps reading with no time limit and treats
			// Prompt as a regular expression, this matches Prompt as literal text and returns an
			// empty string if the prompt does not come within 10 seconds.
			string text = shell.Expect(new Regex(Regex.Escape(Prompt)), TimeSpan.FromSeconds(10)) ?? "";
			return RemoveTerminalEmulationCharacters ? Regex.Replace(text, @"\x1B\[[0-9;?]*[A-Za-z]", "") : text;
		}

		public void Write(string text)
		{
			shell.Write(text + "\r");
		}

		public void Flush()
		{
			shell.Flush();
		}

		public void Close()
		{
			shell.Dispose();
			client.Disconnect();
			client.Dispose();
		}
	}
}
