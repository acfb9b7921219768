/*
 * Exercises the map editor through its button and toolbar handlers, checking room and arrow
 * counts, positions and the numbers shown on rooms. Rooms and arrows live in the mPicture and
 * dPicture arrays, with room labels in mLabel. Rooms are numbered from 1 on screen, while the
 * arrays count from 0.
 */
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
            // The count label shows 2, for the start room and the new one, while kRooms holds 1.
            Assert.Equal("2", Field<Label>(map, "labelKRooms").Text);
            // The start room has its north exit now.
            Assert.False(Field<Button>(map, "buttonNorth").Enabled);
        }

        [Fact]
        public void A_new_map_from_the_toolbar_selects_its_start_room_and_gives_a_deleted_rooms_number_to_the_next_room()
        {
            Cartographer map = new Cartographer();
            map.Show();
            PictureBox[] rooms = Field<PictureBox[]>(map, "mPicture");
            map.buttonNorth_Click(null, EventArgs.Empty);

            // The confirmation answer is registered before the call that shows the dialog, which
            // would otherwise wait for the user.
            WhenModal(box => box.DialogResult = DialogResult.Yes);
            map.toolStripButtonNew_Click(null, EventArgs.Empty);
            map.ClickmPicture(rooms[0], EventArgs.Empty);
            Assert.Equal(0, map.indexRoom);

            map.buttonNorth_Click(null, EventArgs.Empty);
            Call(map, "buttonEast_Click", null, EventArgs.Empty);
            map.ClickmPicture(rooms[1], EventArgs.Empty);
            WhenModal(box => box.DialogResult = DialogResult.Yes);
            map.toolStripButtoDelete_Click(null, EventArgs.Empty);
            map.ClickmPicture(rooms[0], EventArgs.Empty);
            // The north and east rooms took slots 1 and 2 with numbers 2 and 3; deleting slot 1
            // freed number 2, so the west room in slot 3 gets it.
            Call(map, "buttonWest_Click", null, EventArgs.Empty);

            Assert.Equal("2", Field<Label[]>(map, "mLabel")[3].Text);
            Assert.Equal(3, map.AvtoRooms);
        }

        [Fact]
        public void Adding_stops_once_the_arrows_pass_the_limit_though_the_rooms_have_not()
        {
            // Not shown, so that its thousands of pieces make no windows.
            Cartographer map = new Cartographer();
            PictureBox[] rooms = Field<PictureBox[]>(map, "mPicture");
            map.buttonNorth_Click(null, EventArgs.Empty);
            int bottom = 0, top = 1;
            // Two rows going east, each new pair joined by a north arrow: three arrows for two rooms.
            for (int i = 0; i < 170; i++)
            {
                map.ClickmPicture(rooms[bottom], EventArgs.Empty);
                Call(map, "buttonEast_Click", null, EventArgs.Empty);
                // iRooms is the slot of the room just added, so the next pass extends each row
                // from its newest room.
                bottom = map.iRooms;
                map.ClickmPicture(rooms[top], EventArgs.Empty);
                Call(map, "buttonEast_Click", null, EventArgs.Empty);
                top = map.iRooms;
                map.ClickmPicture(rooms[bottom], EventArgs.Empty);
                map.buttonNorth_Click(null, EventArgs.Empty);
            }

            // Each pass adds two rooms but three arrows, so within 170 passes the arrow count
            // reaches its cap while the rooms stay below theirs.
            Assert.Equal(map.MaxRoom + 1, map.dRooms);
            Assert.True(map.kRooms < map.MaxRoom);
        }
    }
}
