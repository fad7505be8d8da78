/*
 * Holds two separate connections to the host described by SshUserData: a SharpSsh shell stream for
 * running commands and an SSH.NET SFTP client for file transfer. OpenSsh must run before SshConn
 * and CloseSsh, and OpenFtp before the file methods. File failures are reported through
 * AppCore.ShowMsg and returned as false, null or an empty list instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using GMTool.Models.Conf;
using Renci.SshNet;
using Tamir.SharpSsh;

namespace GMTool.PublicClass
{
	public class SshHelper
	{
		private SftpClient sftpClient;

		private SshStream sshStream;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private SshUserData userData;

		public SshUserData UserData
		{
			get
			{
				return userData;
			}
			set
			{
				userData = value;
			}
		}

		public SshHelper(SshUserData userData)
		{
			UserData = userData;
		}

		public bool OpenSsh()
		{
			// The shell session takes no port from UserData, unlike OpenFtp; it returns true
			// unless construction throws.
			sshStream = new SshStream(UserData.IP, UserData.Root, UserData.Password);
			return true;
		}

		public void CloseSsh()
		{
			try
			{
				sshStream.Close();
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg("断开连接失败：" + ex.Message, true);
			}
		}

		public void OpenFtp()
		{
			sftpClient = new SftpClient(UserData.IP, UserData.Port, UserData.Root, UserData.Password);
			sftpClient.Connect();
		}

		public void CloseFtp()
		{
			try
			{
				sftpClient.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Reads up to the '#' prompt to drain pending output, sends the command, then returns the
		/// text read up to the next prompt.
		/// </summary>
		public string SshConn(string command)
		{
			sshStream.Prompt = "#";
			sshStream.RemoveTerminalEmulationCharacters = true;
			string text = sshStream.ReadResponse();
			sshStream.Write(command);
			sshStream.Flush();
			// Write ends each line itself: this sends an empty line, whose prompt the next call's
			// first ReadResponse consumes.
			sshStream.Write("");
			text = sshStream.ReadResponse();
			return text;
		}

		public bool GetFile(string remotePath, string localPath)
		{
			try
			{
				using (Stream stream = File.Create(localPath))
				{
					sftpClient.DownloadFile(remotePath, stream);
				}
				return true;
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg($"SFTP文件获取失败，原因：{ex.Message}", true);
			}
			return false;
		}

		/// <summary>
		/// Reads the whole file into memory; returns null on failure, so callers must check for it.
		/// </summary>
		public byte[] GetFile(string remotePath)
		{
			try
			{
				return sftpClient.ReadAllBytes(remotePath);
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg($"SFTP文件获取失败，原因：{ex.Message}", true);
			}
			return null;
		}

		public void Delete(string remoteFile)
		{
			try
			{
				sftpClient.Delete(remoteFile);
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg($"SFTP文件删除失败，原因：{ex.Message}", true);
			}
		}

		public List<string> GetFileList(string remotePath, string fileSuffix)
		{
			try
			{
				IEnumerable<Renci.SshNet.Sftp.SftpFile> enumerable = sftpClient.ListDirectory(remotePath);
				List<string> list = new List<string>();
				foreach (Renci.SshNet.Sftp.SftpFile item in enumerable)
				{
					string name = item.Name;
					// Keeps names that end in the suffix and have at least two more characters,
					// e.g. with suffix '.log' (4) the length must exceed 5, so 'a.log' is dropped
					// and 'ab.log' kept; the result is then sorted.
					if (name.Length > fileSuffix.Length + 1 && fileSuffix == name.Substring(name.Length - fileSuffix.Length))
					{
						list.Add(name);
					}
				}
				list.Sort();
				return list;
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg($"SFTP文件列表获取失败，原因：{ex.Message}", true);
			}
			return new List<string>();
		}

		public void Move(string oldRemotePath, string newRemotePath)
		{
			try
			{
				sftpClient.RenameFile(oldRemotePath, newRemotePath);
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg($"SFTP文件移动失败，原因：{ex.Message}", true);
			}
		}
	}
}
