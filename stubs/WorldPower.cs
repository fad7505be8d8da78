// Stand-in for the hook of the larger program that the CDKey screen notifies around its copy menu;
// that program is not part of this one, so nothing sets it and the calls do nothing.
namespace GMTool
{
	public interface IDnfWorldPower
	{
		void PostalClicked(bool isClicked);
	}
}
