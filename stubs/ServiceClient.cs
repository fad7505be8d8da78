// Stand-in for the maker's SOAP web-service client: nothing calls it, and it opens no connection.
namespace GMTool.SyrerioWeb
{
	public class GMToolServiceSoapClient
	{
	}
}
