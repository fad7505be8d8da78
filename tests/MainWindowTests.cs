using System.Linq;
using GMTool.UI.Dock;
using GMTool.UI.LeftPans;
using GMTool.UI.LeftPans.Exui;
using Xunit;

namespace GMTool.Tests
{
	public class MainWindowTests
	{
		[Fact]
		public void LeftButtonShowsItsScreenAndMarksItSelected()
		{
			NewTools main = Ui.MainWindow();
			LeftPan leftPan = Ui.Find<LeftPan>(main);
			Assert.Equal(10, leftPan.Controls.OfType<ButtonItem>().Count());
			ButtonItem home = leftPan.Controls.OfType<ButtonItem>().Single(b => b.Text.Trim() == "首页");
			home.PerformClick();
			Ui.Until(() => Ui.Find<Index>(main) != null);
			Assert.True(Ui.Find<Index>(main).Visible);
			Assert.Equal(1, home.Tag);
			Assert.All(leftPan.Controls.OfType<ButtonItem>().Where(b => b != home), b => Assert.NotEqual(1, b.Tag));
		}
	}
}
