/*
 * Checks the installed-info widget's layout through Program.CreateMainForm. Control 0 is the title
 * and spans the full height. Name/value label pairs follow from left to right, each name in the
 * top half and its value directly below with the same width. Further tests send update events
 * directly and resize the widget: an unknown data type only relays the labels out, while a new
 * section replaces the old pairs and disposes them.
 */
using System.Windows.Forms;
using Xunit;

using DRARATEC.Presentation.Services.MVCFramework;
using DRARATEC.Presentation.Services.Widget;

namespace DRARATEC.Presentation.Services.Tests
{
	// Each widget is made by the program's start: Initialize, SetTitle, then the update event.
	public class InstalledInfoWTests
	{
		/// <summary>
		/// Controls[0] of the form is the widget, since CreateMainForm adds only it.
		/// </summary>
		private static InstalledInfoW Start(params string[] args){
			return (InstalledInfoW)Program.CreateMainForm(args).Controls[0];
		}

		private static void Update(InstalledInfoW widget, int dataType, SectionData data){
			widget.ProcessEvent(MVCEvent.IW_UPDATE_INSTALLED_INFO, null, new MVCArgs(dataType, data));
		}

		[Fact]
		public void Start_LaysOutTitleThenEachNameAboveItsValue(){
			// "1.0" is narrower than its name, "Debian ... 7777777777" wider; "Trailing" has no value.
			InstalledInfoW widget = Start("Installed", "Version", "1.0", "OS", "Debian 12 build 7777777777", "Trailing");

			Assert.Equal(5, widget.Controls.Count);
			Control title = widget.Controls[0];
			Assert.Equal("Installed", title.Text);
			Assert.Equal(widget.Height, title.Height);
			// x tracks where the next pair must start: first the title's right edge, then each
			// value's right edge.
			int x = title.Width;
			for( int i = 1; i < 5; i += 2 ){
				Control name = widget.Controls[i], value = widget.Controls[i + 1];
				Assert.Equal(new[]{ x, 0, x, widget.Height/2 }, new[]{ name.Left, name.Top, value.Left, value.Top });
				Assert.Equal(value.Width, name.Width);
				Assert.Equal(widget.Height/2, name.Height);
				x = value.Right;
			}
			Assert.Equal("Debian 12 build 7777777777", widget.Controls[4].Text);
			Assert.Equal(x, widget.Width);

			// With no arguments the title is empty and no pairs are added.
			InstalledInfoW empty = Start();
			Assert.Equal("", ((Control)Assert.Single(empty.Controls)).Text);
		}

		[Fact]
		public void OtherDataType_KeepsPairsAndOnlyRelaysOut(){
			InstalledInfoW widget = Start("Installed", "OS", "Debian");
			Control value = widget.Controls[2];
			// Moving the value out of place shows that the relayout restores it.
			value.Top = 0;
			value.Height = 3;

			// A tag one past SECTION_DATA with a null payload must leave the pairs in place.
			Update(widget, (int)MVCID.SECTION_DATA + 1, null);

			Assert.Equal(3, widget.Controls.Count);
			Assert.Same(value, widget.Controls[2]);
			Assert.Equal(widget.Height/2, value.Top);
			Assert.Equal(widget.Height/2, value.Height);
		}

		[Fact]
		public void Resize_MovesValuesDownAndHalvesHeights(){
			InstalledInfoW widget = Start("Installed", "OS", "Debian", "Version", "1.0");

			widget.Height = 100;

			Assert.Equal(100, widget.Controls[0].Height);
			for( int i = 1; i < 5; i++ ){
				Assert.Equal(50, widget.Controls[i].Height);
				Assert.Equal(i % 2 == 0 ? 50 : 0, widget.Controls[i].Top);
			}
		}

		[Fact]
		public void SecondUpdate_ReplacesPairs(){
			InstalledInfoW widget = Start("Installed", "OS", "Debian", "Version", "1.0");
			Control oldName = widget.Controls[1];
			SectionData data = new SectionData();
			data.AddInstalledInfo(new InstalledData("Kernel", "6.1"));

			Update(widget, (int)MVCID.SECTION_DATA, data);

			Assert.Equal(3, widget.Controls.Count);
			// The replaced name label is disposed, not merely removed.
			Assert.True(oldName.IsDisposed);
			Assert.Equal(new[]{ "Installed", "Kernel", "6.1" }, new[]{ widget.Controls[0].Text, widget.Controls[1].Text, widget.Controls[2].Text });
			Assert.Equal(widget.Controls[0].Width, widget.Controls[1].Left);
			Assert.Equal(widget.Controls[2].Right, widget.Width);
		}
	}
}
