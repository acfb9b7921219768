using System;
using System.Drawing;
using System.Windows.Forms;
using gclient.Forms;
using Xunit;

namespace gclient.Tests
{
    public class CartographerTests : TestBase
    {
        [Fact]
        public void A_room_added_to_the_north_gets_the_arrow_between_and_the_next_number()
        {
            Cartographer map = new Cartographer();
            map.Show();

            map.buttonNorth_Click(null, EventArgs.Empty);

            Assert.Equal(1, map.kRooms);
            Assert.Equal(0, map.kMoving);
            Assert.Equal(new Point(400, 175), Field<PictureBox[]>(map, "mPicture")[1].Location);
            Assert.Equal(new Point(418, 225), Field<PictureBox[]>(map, "dPicture")[0].Location);
            Assert.Equal("2", Field<Label[]>(map, "mLabel")[1].Text);
            Assert.Equal("2", Field<Label>(map, "labelKRooms").Text);
            // The start room has its north exit now.
            Assert.False(Field<Button>(map, "buttonNorth").Enabled);
        }
    }
}
