namespace GMTool.Models.Conf
{
	/// <summary>
	/// The saved SSH login (ConfCommon keeps it DES-encrypted as JSON).
	/// </summary>
	public class SshUserData
	{
		public string IP { get; set; }

		public string Root { get; set; }

		public string Password { get; set; }

		public int Port { get; set; } = 22;
	}
}
