/*
 * Implements a window for drawing a map of rooms on a grid. Each room is a 50×50 picture with a
 * number label and four hidden 16×16 marker icons, and linked rooms are joined by arrow pictures
 * placed in the 25-pixel gaps of a 75-pixel grid. The controls of each room sit in parallel arrays
 * indexed by room slot, and arrows sit in their own array; both are searched by exact screen
 * coordinates to decide whether a cell or an exit is already taken. The direction buttons add an
 * arrow from the selected room, and a new room as well when the target cell is free. Clicking any
 * part of a room selects it, and panelMenuVoid then reloads the side panel from state encoded in
 * the marker controls' Name strings, which the panel handlers rewrite.
 */
namespace gclient.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using gclient.Properties;

    /// <summary>
    /// The counters iRooms and kRooms, which hold the last room slot, advance together throughout
    /// this class, as do dRooms and kMoving for the last arrow slot. The i and d values serve as
    /// write indices and the k values as loop bounds. Every loop therefore runs from slot 0 to the
    /// latest slot, and deleted slots are included because deletion never shrinks the counters.
    /// </summary>
    public class Cartographer : Form
    {
        private System.ComponentModel.IContainer components;

        #region Форма

        /// <summary>
        /// Панель управления
        /// </summary>
        private System.Windows.Forms.ToolStrip toolMenu;

        /// <summary>
        /// Новая карта
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.ToolStripButton toolStripButtonLoad;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;

        /// <summary>
        /// Удалить комнату
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtoDelete;

        /// <summary>
        /// Автонумерация комнат
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButtonAvto;

        /// <summary>
        /// Пикчина компаса
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxCompass;

        /// <summary>
        /// Панель выбора действий
        /// </summary>
        private System.Windows.Forms.Panel panelMenu;

        /// <summary>
        /// Метка номер комнаты
        /// </summary>
        private System.Windows.Forms.Label labelN;

        /// <summary>
        /// Текстбокс номер комнаты
        /// </summary>
        private System.Windows.Forms.TextBox textBoxN;

        /// <summary>
        /// Кнопка -> ЮВ
        /// </summary>
        private System.Windows.Forms.Button buttonSouthEast;

        /// <summary>
        /// Кнопка -> ЮЗ
        /// </summary>
        private System.Windows.Forms.Button buttonSouthWest;

        /// <summary>
        /// Кнопка -> Ю
        /// </summary>
        private System.Windows.Forms.Button buttonSouth;

        /// <summary>
        /// Кнопка -> В
        /// </summary>
        private System.Windows.Forms.Button buttonEast;

        /// <summary>
        /// Кнопка -> З
        /// </summary>
        private System.Windows.Forms.Button buttonWest;

        /// <summary>
        /// Кнопка -> СЗ
        /// </summary>
        private System.Windows.Forms.Button buttonNorthWest;

        /// <summary>
        /// Кнопка -> СВ
        /// </summary>
        private System.Windows.Forms.Button buttonNorthEast;

        /// <summary>
        /// Кнопка -> С
        /// </summary>
        private System.Windows.Forms.Button buttonNorth;

        /// <summary>
        /// Пикчина компаса 2
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxCompass2;

        /// <summary>
        /// Метка направление движения
        /// </summary>
        private System.Windows.Forms.Label labelDirection;

        /// <summary>
        /// Кнопка движения комнат -> Право
        /// </summary>
        private System.Windows.Forms.Button buttonRight;

        /// <summary>
        /// Кнопка движения комнат -> Лево
        /// </summary>
        private System.Windows.Forms.Button buttonLeft;

        /// <summary>
        /// Кнопка движения комнат -> Вниз
        /// </summary>
        private System.Windows.Forms.Button buttonDown;

        /// <summary>
        /// Кнопка движения комнат -> Вверх
        /// </summary>
        private System.Windows.Forms.Button buttonUp;

        /// <summary>
        /// Метка перемещения по карте
        /// </summary>
        private System.Windows.Forms.Label labelMap;

        /// <summary>
        /// Возбуждение
        /// </summary>
        private System.Windows.Forms.RadioButton radioFountain4;

        /// <summary>
        /// Удача
        /// </summary>
        private System.Windows.Forms.RadioButton radioFountain3;

        /// <summary>
        /// Излечение
        /// </summary>
        private System.Windows.Forms.RadioButton radioFountain2;

        /// <summary>
        /// Релаксация
        /// </summary>
        private System.Windows.Forms.RadioButton radioFountain1;

        /// <summary>
        /// Нет источника
        /// </summary>
        private System.Windows.Forms.RadioButton radioFountain0;

        /// <summary>
        /// Внимание
        /// </summary>
        private System.Windows.Forms.RadioButton radioFountain5;

        /// <summary>
        /// Стронг -> Голема
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxGolems;

        /// <summary>
        /// Выход
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxExit;

        /// <summary>
        /// Пометки к картам
        /// </summary>
        private System.Windows.Forms.Label labelNotes;

        /// <summary>
        /// Пометки к комнатам -> Пометка 1
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxNote1;

        /// <summary>
        /// Пометки к комнатам -> Пометка 4
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxNote4;

        /// <summary>
        /// Пометки к комнатам -> Пометка 3
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxNote3;

        /// <summary>
        /// Пометки к комнатам -> Пометка 2
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxNote2;

        /// <summary>
        /// Закрыть
        /// </summary>
        private System.Windows.Forms.Button buttonClose;

        /// <summary>
        /// Сохранить
        /// </summary>
        private System.Windows.Forms.Button buttonSave;
        /// <summary>
        /// labelKGolens shows a golem count that is rebuilt each time by counting non-null golem
        /// images. labelKRooms shows AvtoRooms, the number of rooms currently on the map.
        /// </summary>
        private System.Windows.Forms.Label labelKGolens;
        private System.Windows.Forms.Label labelKRooms;
        private System.Windows.Forms.Label labelRooms;
        /// <summary>
        /// This flag stays false until the first toolStripNew runs. DeleteMap removes controls only
        /// when it is true, so the constructor's first call does not walk arrays that are still
        /// empty.
        /// </summary>
        public bool NewMap = false;
        /// <summary>
        /// Holds the slot of the last arrow in dPicture. A fresh map sets it to -1, so the first
        /// arrow is stored in slot 0.
        /// </summary>
        public int dRooms = 0;
        /// <summary>
        /// Holds the slot of the last room. A new room's picture, label and markers are all stored
        /// at this index right after it is incremented.
        /// </summary>
        public int iRooms = 0;
        /// <summary>
        /// Holds the slot of the selected room. Every panel handler reads and writes this slot, and
        /// deletion leaves it pointing at the removed room.
        /// </summary>
        public int indexRoom = 0;
        /// <summary>
        /// Loop bound over the room slots, always equal to iRooms in this class.
        /// </summary>
        public int kRooms = 0;
        /// <summary>
        /// Loop bound over the arrow slots. A value of -1 means there are no arrows, so loops over
        /// arrows do not run.
        /// </summary>
        public int kMoving = 0;

        #endregion

        #region Глобальные переменные

        /// <summary>
        /// When true, a new room is numbered from AvtoRooms or from the pool of freed numbers, and
        /// deletions add their numbers to that pool. When false, a new room gets an empty label.
        /// The toolbar toggle flips it.
        /// </summary>
        public bool OfOnAvto = true;
        /// <summary>
        /// Counts the rooms on the map. WinowsRoom raises it, RoomsDelete lowers it, and a new map
        /// resets it to 1 for the start room. The same value is shown in labelKRooms and is the
        /// default number for the next room.
        /// </summary>
        public int AvtoRooms = 1;


        /// <summary>
        /// Максимальное кол-во комнат
        /// </summary>
        public int MaxRoom = 450;

        /// <summary>
        /// Бокс комнат
        /// </summary>
        private PictureBox[] mPicture = new PictureBox[500];


        /// <summary>
        /// Стреаки
        /// </summary>
        private PictureBox[] dPicture = new PictureBox[500];


        /// <summary>
        /// Нумерация комнат
        /// </summary>
        private Label[] mLabel = new Label[500];


        /// <summary>
        /// Все комнаты
        /// </summary>
        public int[] mRooms = new int[500];


        /// <summary>
        /// Нумерация комнат
        /// </summary>
        public string[] NRooms = new string[500];
        /// <summary>
        /// Holds room numbers freed by deletion, with null marking an empty slot. RoomsDelete fills
        /// the first null slot and AvtoRoomsNext takes the first non-empty one and sets it back to
        /// null. Only slots 0..kRooms are ever scanned.
        /// </summary>
        public string[] NRoomsDelete = new string[500];


        /// <summary>
        /// Иконка фаунтоанов
        /// </summary>
        private PictureBox[] mFountains = new PictureBox[500];

        /// <summary>
        /// Иконка големов
        /// </summary>
        private PictureBox[] mGolems = new PictureBox[500];

        /// <summary>
        /// Иконка выходов
        /// </summary>
        private PictureBox[] mExits = new PictureBox[500];

        /// <summary>
        /// Иконка пометок
        /// </summary>
        private PictureBox[] mNotes = new PictureBox[500];

        #endregion

        #region Инициализация

        /// <summary>
        /// Disposes the designer container, if there is one, before the base form disposes its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed UI: a toolbar, a 159-pixel side panel and a compass image at the top
        /// right. The panel holds the room-number box, eight direction buttons around a second
        /// compass, fountain radios, golem, exit and note checkboxes, and map-scroll buttons. The
        /// toolbar Save and Load buttons and the panel Save and Close buttons start hidden. Marker
        /// checkboxes and radios are wired to Click, so setting Checked from code never runs their
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(Cartographer));
            this.toolMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLoad = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtoDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAvto = new System.Windows.Forms.ToolStripButton();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.labelKRooms = new System.Windows.Forms.Label();
            this.labelRooms = new System.Windows.Forms.Label();
            this.labelKGolens = new System.Windows.Forms.Label();
            this.checkBoxNote4 = new System.Windows.Forms.CheckBox();
            this.checkBoxNote3 = new System.Windows.Forms.CheckBox();
            this.checkBoxNote2 = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.checkBoxNote1 = new System.Windows.Forms.CheckBox();
            this.labelNotes = new System.Windows.Forms.Label();
            this.checkBoxExit = new System.Windows.Forms.CheckBox();
            this.checkBoxGolems = new System.Windows.Forms.CheckBox();
            this.radioFountain5 = new System.Windows.Forms.RadioButton();
            this.radioFountain4 = new System.Windows.Forms.RadioButton();
            this.radioFountain3 = new System.Windows.Forms.RadioButton();
            this.radioFountain2 = new System.Windows.Forms.RadioButton();
            this.radioFountain1 = new System.Windows.Forms.RadioButton();
            this.radioFountain0 = new System.Windows.Forms.RadioButton();
            this.labelMap = new System.Windows.Forms.Label();
            this.buttonRight = new System.Windows.Forms.Button();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.labelDirection = new System.Windows.Forms.Label();
            this.buttonSouthEast = new System.Windows.Forms.Button();
            this.buttonSouthWest = new System.Windows.Forms.Button();
            this.buttonSouth = new System.Windows.Forms.Button();
            this.buttonEast = new System.Windows.Forms.Button();
            this.buttonWest = new System.Windows.Forms.Button();
            this.buttonNorthWest = new System.Windows.Forms.Button();
            this.buttonNorthEast = new System.Windows.Forms.Button();
            this.buttonNorth = new System.Windows.Forms.Button();
            this.labelN = new System.Windows.Forms.Label();
            this.textBoxN = new System.Windows.Forms.TextBox();
            this.pictureBoxCompass2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCompass = new System.Windows.Forms.PictureBox();
            this.toolMenu.SuspendLayout();
            this.panelMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCompass2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCompass)).BeginInit();
            this.SuspendLayout();
            this.toolMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripButtonSave,
            this.toolStripButtonLoad,
            this.toolStripButtoDelete,
            this.toolStripButtonAvto});
            this.toolMenu.Location = new System.Drawing.Point(0, 0);
            this.toolMenu.Name = "toolMenu";
            this.toolMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolMenu.Size = new System.Drawing.Size(832, 25);
            this.toolMenu.TabIndex = 0;
            this.toolStripButtonNew.Image = Properties.Resources.New;
            this.toolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Size = new System.Drawing.Size(94, 22);
            this.toolStripButtonNew.Text = "Новая карта";
            this.toolStripButtonNew.Click += new System.EventHandler(this.toolStripButtonNew_Click);
            this.toolStripButtonSave.Image = Properties.Resources.Open;
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(119, 22);
            this.toolStripButtonSave.Text = "Сохранить карту";
            this.toolStripButtonSave.Visible = false;
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            this.toolStripButtonLoad.Image = Properties.Resources.Save;
            this.toolStripButtonLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLoad.Name = "toolStripButtonLoad";
            this.toolStripButtonLoad.Size = new System.Drawing.Size(114, 22);
            this.toolStripButtonLoad.Text = "Загрузить карту";
            this.toolStripButtonLoad.Visible = false;
            this.toolStripButtonLoad.Click += new System.EventHandler(this.toolStripButtonLoad_Click);
            this.toolStripButtoDelete.Image = Properties.Resources.Delete;
            this.toolStripButtoDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtoDelete.Name = "toolStripButtoDelete";
            this.toolStripButtoDelete.Size = new System.Drawing.Size(120, 22);
            this.toolStripButtoDelete.Text = "Удалить комнату";
            this.toolStripButtoDelete.Click += new System.EventHandler(this.toolStripButtoDelete_Click);
            this.toolStripButtonAvto.Image = Properties.Resources.Avto;
            this.toolStripButtonAvto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAvto.Name = "toolStripButtonAvto";
            this.toolStripButtonAvto.Size = new System.Drawing.Size(226, 22);
            this.toolStripButtonAvto.Text = "Выключить автонумерацию комнат";
            this.toolStripButtonAvto.Click += new System.EventHandler(this.toolStripButtonAvto_Click);
            this.panelMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.panelMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMenu.Controls.Add(this.labelKRooms);
            this.panelMenu.Controls.Add(this.labelRooms);
            this.panelMenu.Controls.Add(this.labelKGolens);
            this.panelMenu.Controls.Add(this.checkBoxNote4);
            this.panelMenu.Controls.Add(this.checkBoxNote3);
            this.panelMenu.Controls.Add(this.checkBoxNote2);
            this.panelMenu.Controls.Add(this.buttonSave);
            this.panelMenu.Controls.Add(this.buttonClose);
            this.panelMenu.Controls.Add(this.checkBoxNote1);
            this.panelMenu.Controls.Add(this.labelNotes);
            this.panelMenu.Controls.Add(this.checkBoxExit);
            this.panelMenu.Controls.Add(this.checkBoxGolems);
            this.panelMenu.Controls.Add(this.radioFountain5);
            this.panelMenu.Controls.Add(this.radioFountain4);
            this.panelMenu.Controls.Add(this.radioFountain3);
            this.panelMenu.Controls.Add(this.radioFountain2);
            this.panelMenu.Controls.Add(this.radioFountain1);
            this.panelMenu.Controls.Add(this.radioFountain0);
            this.panelMenu.Controls.Add(this.labelMap);
            this.panelMenu.Controls.Add(this.buttonRight);
            this.panelMenu.Controls.Add(this.buttonLeft);
            this.panelMenu.Controls.Add(this.buttonDown);
            this.panelMenu.Controls.Add(this.buttonUp);
            this.panelMenu.Controls.Add(this.labelDirection);
            this.panelMenu.Controls.Add(this.buttonSouthEast);
            this.panelMenu.Controls.Add(this.buttonSouthWest);
            this.panelMenu.Controls.Add(this.buttonSouth);
            this.panelMenu.Controls.Add(this.buttonEast);
            this.panelMenu.Controls.Add(this.buttonWest);
            this.panelMenu.Controls.Add(this.buttonNorthWest);
            this.panelMenu.Controls.Add(this.buttonNorthEast);
            this.panelMenu.Controls.Add(this.buttonNorth);
            this.panelMenu.Controls.Add(this.labelN);
            this.panelMenu.Controls.Add(this.textBoxN);
            this.panelMenu.Controls.Add(this.pictureBoxCompass2);
            this.panelMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0xCC)));
            this.panelMenu.Location = new System.Drawing.Point(0, 29);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(159, 570);
            this.panelMenu.TabIndex = 2;
            this.labelKRooms.AutoSize = true;
            this.labelKRooms.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xCC)));
            this.labelKRooms.Location = new System.Drawing.Point(105, 449);
            this.labelKRooms.Name = "labelKRooms";
            this.labelKRooms.Size = new System.Drawing.Size(14, 13);
            this.labelKRooms.TabIndex = 35;
            this.labelKRooms.Text = "0";
            this.labelRooms.AutoSize = true;
            this.labelRooms.Location = new System.Drawing.Point(6, 449);
            this.labelRooms.Name = "labelRooms";
            this.labelRooms.Size = new System.Drawing.Size(104, 13);
            this.labelRooms.TabIndex = 34;
            this.labelRooms.Text = "Открытых комнат:";
            this.labelKGolens.AutoSize = true;
            this.labelKGolens.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xCC)));
            this.labelKGolens.Location = new System.Drawing.Point(85, 365);
            this.labelKGolens.Name = "labelKGolens";
            this.labelKGolens.Size = new System.Drawing.Size(14, 13);
            this.labelKGolens.TabIndex = 33;
            this.labelKGolens.Text = "0";
            this.checkBoxNote4.Image = Properties.Resources.SPEC4;
            this.checkBoxNote4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxNote4.Location = new System.Drawing.Point(115, 425);
            this.checkBoxNote4.Name = "checkBoxNote4";
            this.checkBoxNote4.Size = new System.Drawing.Size(39, 17);
            this.checkBoxNote4.TabIndex = 32;
            this.checkBoxNote4.UseVisualStyleBackColor = true;
            this.checkBoxNote4.Click += new System.EventHandler(this.checkBoxNote4_CheckedChanged);
            this.checkBoxNote3.Image = Properties.Resources.SPEC3;
            this.checkBoxNote3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxNote3.Location = new System.Drawing.Point(79, 425);
            this.checkBoxNote3.Name = "checkBoxNote3";
            this.checkBoxNote3.Size = new System.Drawing.Size(39, 17);
            this.checkBoxNote3.TabIndex = 31;
            this.checkBoxNote3.UseVisualStyleBackColor = true;
            this.checkBoxNote3.Click += new System.EventHandler(this.checkBoxNote3_CheckedChanged);
            this.checkBoxNote2.Image = Properties.Resources.SPEC2;
            this.checkBoxNote2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxNote2.Location = new System.Drawing.Point(43, 424);
            this.checkBoxNote2.Name = "checkBoxNote2";
            this.checkBoxNote2.Size = new System.Drawing.Size(39, 17);
            this.checkBoxNote2.TabIndex = 30;
            this.checkBoxNote2.UseVisualStyleBackColor = true;
            this.checkBoxNote2.Click += new System.EventHandler(this.checkBoxNote2_CheckedChanged);
            this.buttonSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xCC)));
            this.buttonSave.Location = new System.Drawing.Point(79, -1);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(77, 23);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "Сохранить";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Visible = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xCC)));
            this.buttonClose.Location = new System.Drawing.Point(3, -1);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "Закрыть";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Visible = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.checkBoxNote1.Image = Properties.Resources.SPEC1;
            this.checkBoxNote1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxNote1.Location = new System.Drawing.Point(7, 424);
            this.checkBoxNote1.Name = "checkBoxNote1";
            this.checkBoxNote1.Size = new System.Drawing.Size(39, 17);
            this.checkBoxNote1.TabIndex = 29;
            this.checkBoxNote1.UseVisualStyleBackColor = true;
            this.checkBoxNote1.Click += new System.EventHandler(this.checkBoxNote1_CheckedChanged);
            this.labelNotes.AutoSize = true;
            this.labelNotes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xCC)));
            this.labelNotes.Location = new System.Drawing.Point(50, 215);
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.Size = new System.Drawing.Size(57, 13);
            this.labelNotes.TabIndex = 28;
            this.labelNotes.Text = "Пометки";
            this.checkBoxExit.AutoSize = true;
            this.checkBoxExit.Image = Properties.Resources.exit;
            this.checkBoxExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxExit.Location = new System.Drawing.Point(7, 393);
            this.checkBoxExit.Name = "checkBoxExit";
            this.checkBoxExit.Size = new System.Drawing.Size(77, 17);
            this.checkBoxExit.TabIndex = 27;
            this.checkBoxExit.Text = "      Выход";
            this.checkBoxExit.UseVisualStyleBackColor = true;
            this.checkBoxExit.Click += new System.EventHandler(this.checkBoxExit_Click);
            this.checkBoxGolems.AutoSize = true;
            this.checkBoxGolems.Image = Properties.Resources.stronggolem;
            this.checkBoxGolems.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxGolems.Location = new System.Drawing.Point(7, 363);
            this.checkBoxGolems.Name = "checkBoxGolems";
            this.checkBoxGolems.Size = new System.Drawing.Size(82, 17);
            this.checkBoxGolems.TabIndex = 26;
            this.checkBoxGolems.Text = "      Големы";
            this.checkBoxGolems.UseVisualStyleBackColor = true;
            this.checkBoxGolems.Click += new System.EventHandler(this.checkBoxGolems_Click);
            this.radioFountain5.AutoSize = true;
            this.radioFountain5.Image = Properties.Resources.vnim;
            this.radioFountain5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioFountain5.Location = new System.Drawing.Point(8, 331);
            this.radioFountain5.Name = "radioFountain5";
            this.radioFountain5.Size = new System.Drawing.Size(91, 17);
            this.radioFountain5.TabIndex = 25;
            this.radioFountain5.TabStop = true;
            this.radioFountain5.Text = "      Внимание";
            this.radioFountain5.UseVisualStyleBackColor = true;
            this.radioFountain5.Click += new System.EventHandler(this.radioFountain5_Click);
            this.radioFountain4.AutoSize = true;
            this.radioFountain4.Image = Properties.Resources.vozb;
            this.radioFountain4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioFountain4.Location = new System.Drawing.Point(8, 311);
            this.radioFountain4.Name = "radioFountain4";
            this.radioFountain4.Size = new System.Drawing.Size(104, 17);
            this.radioFountain4.TabIndex = 24;
            this.radioFountain4.TabStop = true;
            this.radioFountain4.Text = "      Возбужение";
            this.radioFountain4.UseVisualStyleBackColor = true;
            this.radioFountain4.Click += new System.EventHandler(this.radioFountain4_Click);
            this.radioFountain3.AutoSize = true;
            this.radioFountain3.Image = Properties.Resources.luck;
            this.radioFountain3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioFountain3.Location = new System.Drawing.Point(8, 291);
            this.radioFountain3.Name = "radioFountain3";
            this.radioFountain3.Size = new System.Drawing.Size(75, 17);
            this.radioFountain3.TabIndex = 23;
            this.radioFountain3.TabStop = true;
            this.radioFountain3.Text = "      Удача";
            this.radioFountain3.UseVisualStyleBackColor = true;
            this.radioFountain3.Click += new System.EventHandler(this.radioFountain3_Click);
            this.radioFountain2.AutoSize = true;
            this.radioFountain2.Image = Properties.Resources.vost;
            this.radioFountain2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioFountain2.Location = new System.Drawing.Point(8, 272);
            this.radioFountain2.Name = "radioFountain2";
            this.radioFountain2.Size = new System.Drawing.Size(97, 17);
            this.radioFountain2.TabIndex = 22;
            this.radioFountain2.TabStop = true;
            this.radioFountain2.Text = "      Излечение";
            this.radioFountain2.UseVisualStyleBackColor = true;
            this.radioFountain2.Click += new System.EventHandler(this.radioFountain2_Click);
            this.radioFountain1.AutoSize = true;
            this.radioFountain1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.radioFountain1.Image = Properties.Resources.relax;
            this.radioFountain1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radioFountain1.Location = new System.Drawing.Point(8, 252);
            this.radioFountain1.Name = "radioFountain1";
            this.radioFountain1.Size = new System.Drawing.Size(102, 17);
            this.radioFountain1.TabIndex = 21;
            this.radioFountain1.TabStop = true;
            this.radioFountain1.Text = "      Релаксация";
            this.radioFountain1.UseVisualStyleBackColor = true;
            this.radioFountain1.Click += new System.EventHandler(this.radioFountain1_Click);
            this.radioFountain0.AutoSize = true;
            this.radioFountain0.Location = new System.Drawing.Point(8, 232);
            this.radioFountain0.Name = "radioFountain0";
            this.radioFountain0.Size = new System.Drawing.Size(100, 17);
            this.radioFountain0.TabIndex = 20;
            this.radioFountain0.TabStop = true;
            this.radioFountain0.Text = "Нет источника";
            this.radioFountain0.UseVisualStyleBackColor = true;
            this.radioFountain0.Click += new System.EventHandler(this.radioFountain0_Click);
            this.labelMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelMap.AutoSize = true;
            this.labelMap.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xCC)));
            this.labelMap.Location = new System.Drawing.Point(8, 469);
            this.labelMap.Name = "labelMap";
            this.labelMap.Size = new System.Drawing.Size(143, 13);
            this.labelMap.TabIndex = 18;
            this.labelMap.Text = "Перемещение по карте";
            this.buttonRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRight.Location = new System.Drawing.Point(82, 516);
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.Size = new System.Drawing.Size(75, 23);
            this.buttonRight.TabIndex = 17;
            this.buttonRight.Text = "Право";
            this.buttonRight.UseVisualStyleBackColor = true;
            this.buttonRight.Click += new System.EventHandler(this.buttonRight_Click);
            this.buttonLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonLeft.Location = new System.Drawing.Point(1, 516);
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.Size = new System.Drawing.Size(75, 23);
            this.buttonLeft.TabIndex = 16;
            this.buttonLeft.Text = "Влево";
            this.buttonLeft.UseVisualStyleBackColor = true;
            this.buttonLeft.Click += new System.EventHandler(this.buttonLeft_Click);
            this.buttonDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDown.Location = new System.Drawing.Point(41, 542);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(75, 23);
            this.buttonDown.TabIndex = 15;
            this.buttonDown.Text = "Вниз";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            this.buttonUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonUp.Location = new System.Drawing.Point(41, 490);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(75, 23);
            this.buttonUp.TabIndex = 14;
            this.buttonUp.Text = "Вверх";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            this.labelDirection.AutoSize = true;
            this.labelDirection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xCC)));
            this.labelDirection.Location = new System.Drawing.Point(7, 47);
            this.labelDirection.Name = "labelDirection";
            this.labelDirection.Size = new System.Drawing.Size(147, 13);
            this.labelDirection.TabIndex = 13;
            this.labelDirection.Text = "Направление движения";
            this.buttonSouthEast.Location = new System.Drawing.Point(101, 159);
            this.buttonSouthEast.Name = "buttonSouthEast";
            this.buttonSouthEast.Size = new System.Drawing.Size(35, 35);
            this.buttonSouthEast.TabIndex = 11;
            this.buttonSouthEast.Text = "ЮВ";
            this.buttonSouthEast.UseVisualStyleBackColor = true;
            this.buttonSouthEast.Click += new System.EventHandler(this.SouthEast_Click);
            this.buttonSouthWest.Location = new System.Drawing.Point(19, 159);
            this.buttonSouthWest.Name = "buttonSouthWest";
            this.buttonSouthWest.Size = new System.Drawing.Size(35, 35);
            this.buttonSouthWest.TabIndex = 10;
            this.buttonSouthWest.Text = "ЮЗ";
            this.buttonSouthWest.UseVisualStyleBackColor = true;
            this.buttonSouthWest.Click += new System.EventHandler(this.buttonSouthWest_Click);
            this.buttonSouth.Location = new System.Drawing.Point(60, 172);
            this.buttonSouth.Name = "buttonSouth";
            this.buttonSouth.Size = new System.Drawing.Size(35, 35);
            this.buttonSouth.TabIndex = 9;
            this.buttonSouth.Text = "Ю";
            this.buttonSouth.UseVisualStyleBackColor = true;
            this.buttonSouth.Click += new System.EventHandler(this.buttonSouth_Click);
            this.buttonEast.Location = new System.Drawing.Point(113, 118);
            this.buttonEast.Name = "buttonEast";
            this.buttonEast.Size = new System.Drawing.Size(35, 35);
            this.buttonEast.TabIndex = 8;
            this.buttonEast.Text = "В";
            this.buttonEast.UseVisualStyleBackColor = true;
            this.buttonEast.Click += new System.EventHandler(this.buttonEast_Click);
            this.buttonWest.Location = new System.Drawing.Point(8, 118);
            this.buttonWest.Name = "buttonWest";
            this.buttonWest.Size = new System.Drawing.Size(35, 35);
            this.buttonWest.TabIndex = 7;
            this.buttonWest.Text = "З";
            this.buttonWest.UseVisualStyleBackColor = true;
            this.buttonWest.Click += new System.EventHandler(this.buttonWest_Click);
            this.buttonNorthWest.Location = new System.Drawing.Point(19, 77);
            this.buttonNorthWest.Name = "buttonNorthWest";
            this.buttonNorthWest.Size = new System.Drawing.Size(35, 35);
            this.buttonNorthWest.TabIndex = 6;
            this.buttonNorthWest.Text = "СЗ";
            this.buttonNorthWest.UseVisualStyleBackColor = true;
            this.buttonNorthWest.Click += new System.EventHandler(this.buttonNorthWest_Click);
            this.buttonNorthEast.Location = new System.Drawing.Point(101, 77);
            this.buttonNorthEast.Name = "buttonNorthEast";
            this.buttonNorthEast.Size = new System.Drawing.Size(35, 35);
            this.buttonNorthEast.TabIndex = 5;
            this.buttonNorthEast.Text = "СВ";
            this.buttonNorthEast.UseVisualStyleBackColor = true;
            this.buttonNorthEast.Click += new System.EventHandler(this.buttonNorthEast_Click);
            this.buttonNorth.Location = new System.Drawing.Point(60, 65);
            this.buttonNorth.Name = "buttonNorth";
            this.buttonNorth.Size = new System.Drawing.Size(35, 35);
            this.buttonNorth.TabIndex = 4;
            this.buttonNorth.Text = "С";
            this.buttonNorth.UseVisualStyleBackColor = true;
            this.buttonNorth.Click += new System.EventHandler(this.buttonNorth_Click);
            this.labelN.AutoSize = true;
            this.labelN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0xCC)));
            this.labelN.Location = new System.Drawing.Point(31, 2);
            this.labelN.Name = "labelN";
            this.labelN.Size = new System.Drawing.Size(100, 13);
            this.labelN.TabIndex = 1;
            this.labelN.Text = "Номер комнаты";
            this.textBoxN.Location = new System.Drawing.Point(3, 19);
            this.textBoxN.Name = "textBoxN";
            this.textBoxN.Size = new System.Drawing.Size(151, 21);
            this.textBoxN.TabIndex = 0;
            this.textBoxN.TextChanged += new System.EventHandler(this.textBoxN_TextChanged);
            this.pictureBoxCompass2.Image = Properties.Resources.Cartographer;
            this.pictureBoxCompass2.Location = new System.Drawing.Point(49, 106);
            this.pictureBoxCompass2.Name = "pictureBoxCompass2";
            this.pictureBoxCompass2.Size = new System.Drawing.Size(59, 59);
            this.pictureBoxCompass2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxCompass2.TabIndex = 12;
            this.pictureBoxCompass2.TabStop = false;
            this.pictureBoxCompass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxCompass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxCompass.Image = Properties.Resources.Cartographer;
            this.pictureBoxCompass.InitialImage = null;
            this.pictureBoxCompass.Location = new System.Drawing.Point(770, 28);
            this.pictureBoxCompass.Name = "pictureBoxCompass";
            this.pictureBoxCompass.Size = new System.Drawing.Size(62, 63);
            this.pictureBoxCompass.TabIndex = 1;
            this.pictureBoxCompass.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(832, 598);
            this.Controls.Add(this.toolMenu);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.pictureBoxCompass);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Cartographer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Картограф";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Cartographer_FormClosing);
            this.toolMenu.ResumeLayout(false);
            this.toolMenu.PerformLayout();
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCompass2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCompass)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Builds the controls, then starts a map straight away. NewMap is still false at this
        /// point, so the DeleteMap call inside toolStripNew removes nothing.
        /// </summary>
        public Cartographer()
        {
            InitializeComponent();
            toolStripNew();
        }

        /// <summary>
        /// Нопка меню -> Новая карта
        /// </summary>
        public void toolStripButtonNew_Click(object sender, EventArgs e)
        {
            // Only a Yes answer discards the current map and builds a new one; No leaves
            // everything as it is.
            DialogResult result = MessageBox.Show("Вы хотите создать новую карту?", "Картограф", MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                toolStripNew();
            }
        }

        /// <summary>
        /// Новая карта
        /// </summary>
        public void toolStripNew()
        {
            // DeleteMap must run before the counters are reset below, because it walks slots
            // 0..kRooms and 0..kMoving using the old map's bounds.
            DeleteMap();

            labelKGolens.Text = "0";
            labelKRooms.Text = "0";

            // Setting NewMap to true makes the next DeleteMap clear this map.
            NewMap = true;
            // The start room sits at (400,250). Every other room is placed relative to it in whole
            // 75-pixel steps, which is what lets the coordinate searches use exact equality.
            PictureBox Start = new PictureBox();
            Start.Size = new System.Drawing.Size(50, 50);
            Start.Location = new System.Drawing.Point(400, 250);
            Start.DoubleClick += new EventHandler(this.DoubleClickmPicture);
            Start.Click += new EventHandler(this.ClickmPicture);
            // Room slot 0 becomes the start room and is selected. Setting dRooms and kMoving to -1
            // means the map has no arrows, so the first arrow takes slot 0.
            iRooms = 0;
            Start.Name = '_' + "p" + iRooms.ToString();
            mRooms[iRooms] = iRooms;
            kRooms = iRooms;
            indexRoom = iRooms;
            dRooms = -1;
            kMoving = -1;
            // AvtoRooms starts at 1 to count the start room, so with auto-numbering on the start
            // room is labelled "1".
            AvtoRooms = 1;
            if (OfOnAvto) { NRooms[indexRoom] = AvtoRooms.ToString(); }
            else { NRooms[indexRoom] = ""; }

            // This image is replaced on the last line of the method by the selected-room image,
            // because the start room begins selected.
            Start.Image = Resources.room_known;
            mPicture[iRooms] = Start;
            Controls.Add(mPicture[iRooms]);

            // The label is 46×15, sits at offset (+2,+17) inside the room and is named "_l0". It
            // shares the room's click handlers, so clicking the number also selects the room.
            Label LStart = new Label();
            LStart.Size = new Size(46, 15);
            LStart.TextAlign = ContentAlignment.MiddleCenter;
            LStart.Location = new System.Drawing.Point(mPicture[indexRoom].Location.X + 2, mPicture[indexRoom].Location.Y + 17);
            LStart.BackColor = System.Drawing.Color.Ivory;
            LStart.DoubleClick += new EventHandler(this.DoubleClickmPicture);
            LStart.Click += new EventHandler(this.ClickmPicture);
            LStart.Name = '_' + "l" + iRooms.ToString();
            mLabel[indexRoom] = LStart;
            Controls.Add(mLabel[indexRoom]);
            mLabel[indexRoom].BringToFront();
            LStart.Text = NRooms[indexRoom];

            // The four markers are placed at the start room's position plus (2,32), (2,2), (32,2)
            // and (32,32). These are the same offsets WinowsRoom uses for fountain, note, exit and
            // golem. Each name carries state 0 followed by the room slot, for example "_f00", and
            // each marker starts hidden.
            PictureBox mFountain = new PictureBox();
            mFountain.Size = new System.Drawing.Size(16, 16);
            mFountain.Location = new System.Drawing.Point(402, 282);
            mFountain.DoubleClick += new EventHandler(this.DoubleClickmPicture);
            mFountain.Click += new EventHandler(this.ClickmPicture);
            mFountain.Name = '_' + "f" + '0' + iRooms.ToString();
            mFountains[iRooms] = mFountain;
            Controls.Add(mFountains[iRooms]);
            mFountains[iRooms].BringToFront();
            mFountains[iRooms].Visible = false;

            PictureBox miNotes = new PictureBox();
            miNotes.Size = new System.Drawing.Size(16, 16);
            miNotes.Location = new System.Drawing.Point(402, 252);
            miNotes.DoubleClick += new EventHandler(this.DoubleClickmPicture);
            miNotes.Click += new EventHandler(this.ClickmPicture);
            miNotes.Name = '_' + "n" + '0' + iRooms.ToString();
            mNotes[iRooms] = miNotes;
            Controls.Add(mNotes[iRooms]);
            mNotes[iRooms].BringToFront();
            mNotes[iRooms].Visible = false;

            PictureBox mExit = new PictureBox();
            mExit.Size = new System.Drawing.Size(16, 16);
            mExit.Location = new System.Drawing.Point(432, 252);
            mExit.DoubleClick += new EventHandler(this.DoubleClickmPicture);
            mExit.Click += new EventHandler(this.ClickmPicture);
            mExit.Name = '_' + "e" + '0' + iRooms.ToString();
            mExits[iRooms] = mExit;
            Controls.Add(mExits[iRooms]);
            mExits[iRooms].BringToFront();
            mExits[iRooms].Visible = false;

            PictureBox mGolem = new PictureBox();
            mGolem.Size = new System.Drawing.Size(16, 16);
            mGolem.Location = new System.Drawing.Point(432, 282);
            mGolem.DoubleClick += new EventHandler(this.DoubleClickmPicture);
            mGolem.Click += new EventHandler(this.ClickmPicture);
            mGolem.Name = '_' + "g" + '0' + iRooms.ToString();
            mGolems[iRooms] = mGolem;
            Controls.Add(mGolems[iRooms]);
            mGolems[iRooms].BringToFront();
            mGolems[iRooms].Visible = false;

            // Marks the start room as selected, then loads its empty marker state into the panel.
            mPicture[indexRoom].Image = Resources.roomselect;
            panelMenuVoid();
        }

        /// <summary>
        /// Нажали на пикчину картинки
        /// </summary>
        public void ClickmPicture(object sender, EventArgs e)
        {
            // ActivetRoom already ends by calling panelMenuVoid, so the panel is refreshed twice
            // for each click.
            ActivetRoom(sender);
            panelMenuVoid();
        }

        /// <summary>
        /// Selects the room that owns the clicked control by recovering the room slot from the
        /// control's Name.
        /// </summary>
        public void ActivetRoom(object sender)
        {
            string indexR = "";
            // A clicked picture is either a room ("_p" followed by the slot) or a marker (one of
            // "_f", "_n", "_e" or "_g", then a one-digit state, then the slot). Removing every
            // listed prefix leaves only the slot digits. For example, "_f312" loses "_f3" and
            // becomes "12". The digits contain no '_', so only the prefix itself can match.
            if (sender is PictureBox)
            {
                indexR = (sender as PictureBox).Name;
                indexR = indexR.Replace("_p", "");
                indexR = indexR.Replace("_f0", "");
                indexR = indexR.Replace("_f1", "");
                indexR = indexR.Replace("_f2", "");
                indexR = indexR.Replace("_f3", "");
                indexR = indexR.Replace("_f4", "");
                indexR = indexR.Replace("_f5", "");
                indexR = indexR.Replace("_n0", "");
                indexR = indexR.Replace("_n1", "");
                indexR = indexR.Replace("_n2", "");
                indexR = indexR.Replace("_n3", "");
                indexR = indexR.Replace("_n4", "");
                indexR = indexR.Replace("_e0", "");
                indexR = indexR.Replace("_e1", "");
                indexR = indexR.Replace("_g0", "");
                indexR = indexR.Replace("_g1", "");
            }
            else
            {
                // Any other sender is a number label, whose name is "_l" followed by the slot.
                indexR = (sender as Label).Name;
                indexR = indexR.Replace("_l", "");
            }
            // Convert.ToInt32 throws a FormatException if the name carried a prefix that is not in
            // the list above.
            indexRoom = Convert.ToInt32(indexR);
            // Resets the image of every slot, deleted ones included, then highlights the chosen
            // room.
            for (int i = 0; i <= iRooms; i++) // обнуление бокса   Очистка всех комнат
                mPicture[i].Image = Resources.room_known;
            mPicture[indexRoom].Image = Resources.roomselect;
            // Clears all the marker controls. Setting Checked from code raises no Click, so the
            // marker Names stay untouched, and panelMenuVoid then re-checks whatever the selected
            // room's Names encode.
            checkBoxNote1.Checked = false;
            checkBoxNote2.Checked = false;
            checkBoxNote3.Checked = false;
            checkBoxNote4.Checked = false;
            checkBoxGolems.Checked = false;
            checkBoxExit.Checked = false;
            radioFountain0.Checked = false;
            radioFountain1.Checked = false;
            radioFountain2.Checked = false;
            radioFountain3.Checked = false;
            radioFountain4.Checked = false;
            radioFountain5.Checked = false;
            panelMenuVoid();
        }

        /// <summary>
        /// Двойное нажатие картинки
        /// </summary>
        public void DoubleClickmPicture(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Загрузить карту
        /// </summary>
        private void toolStripButtonLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog fOpenFileDialog = new OpenFileDialog();
            fOpenFileDialog.Filter = "*.map|*.map";
            fOpenFileDialog.Title = "Загрузить карту";
            fOpenFileDialog.ShowDialog();
        }

        /// <summary>
        /// Сохранение карты
        /// </summary>
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {

            SaveFileDialog result = new SaveFileDialog();
            result.Filter = "*.map|*.map";
            result.Title = "Сохранить карту";
            result.ShowDialog();
            if (result.FileName != "")
            {
                FileStream fs;
                fs = (FileStream)result.OpenFile();
                fs.Close();
            }
        }

        /// <summary>
        /// Удаление комнаты
        /// </summary>
        public void toolStripButtoDelete_Click(object sender, EventArgs e)
        {
            // Acts only when the user answers Yes and the selected room is still visible. Since
            // deletion hides the room and leaves indexRoom on it, a second delete of the same slot
            // does nothing, so AvtoRooms is not lowered twice.
            DialogResult result = MessageBox.Show("Вы хотите удалить комнату?", "Картограф", MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
            int dX, dY;
            if (result == DialogResult.Yes && mPicture[indexRoom].Visible)
            {
                // Removes the arrows at all eight exit spots around the room, using the same
                // offsets the direction buttons use to place them. Straight arrows shared with a
                // neighbour go too. A diagonal square is removed whole, even if it also carries a
                // crossing link.
                dX = mPicture[indexRoom].Location.X;
                dY = mPicture[indexRoom].Location.Y;
                // все выходы  Удаление выходов
                SearchMoving(dX + 18, dY - 25, buttonNorth.Name, true);
                SearchMoving(dX - 50, dY - 50, buttonNorthWest.Name, true);
                SearchMoving(dX + 25, dY - 50, buttonNorthEast.Name, true);
                SearchMoving(dX - 25, dY + 18, buttonWest.Name, true);
                SearchMoving(dX + 50, dY + 18, buttonEast.Name, true);
                SearchMoving(dX + 18, dY + 50, buttonSouth.Name, true);
                SearchMoving(dX - 50, dY + 25, buttonSouthWest.Name, true);
                SearchMoving(dX + 25, dY + 25, buttonSouthEast.Name, true);
                // Hides, parks at (1,1) and detaches every part of the room. Parking matters
                // because SearchRoomBool still walks this slot; left at its old cell, it would
                // keep that cell marked as taken and block a new room there. The slot itself stays
                // in the arrays.
                mPicture[indexRoom].Visible = false;
                mLabel[indexRoom].Visible = false;
                mFountains[indexRoom].Visible = false;
                mGolems[indexRoom].Visible = false;
                mExits[indexRoom].Visible = false;
                mNotes[indexRoom].Visible = false;

                mPicture[indexRoom].Location = new Point(1, 1);
                mLabel[indexRoom].Location = new Point(1, 1);
                mFountains[indexRoom].Location = new Point(1, 1);
                mGolems[indexRoom].Location = new Point(1, 1);
                mExits[indexRoom].Location = new Point(1, 1);
                mNotes[indexRoom].Location = new Point(1, 1);

                Controls.Remove(mPicture[indexRoom]);
                Controls.Remove(mLabel[indexRoom]);
                Controls.Remove(mFountains[indexRoom]);
                Controls.Remove(mGolems[indexRoom]);
                Controls.Remove(mExits[indexRoom]);
                Controls.Remove(mNotes[indexRoom]);

                // The golem count is derived by counting non-null golem images over slots
                // 0..kRooms, so this image is cleared before the recount. For example, with golems
                // in rooms 0 and 2, deleting room 2 gives a count of 1.
                mGolems[indexRoom].Image = null;
                int go = 0;
                for(int i = 0; i <= kRooms; i++)
                {
                    if (mGolems[i].Image != null)
                        go++;
                }
                labelKGolens.Text = go.ToString();
                RoomsDelete();
            }
        }

        /// <summary>
        /// Lowers the open-room count and, with auto-numbering on, stores the deleted room's number
        /// for reuse. It relies on indexRoom still pointing at the room that was just deleted.
        /// </summary>
        public void RoomsDelete()
        {
            // The count drops whether or not auto-numbering is on, so it stays equal to the number
            // of rooms on the map.
            AvtoRooms--;
            if (OfOnAvto)
                for (int i = 0; i <= kRooms; i++)
                {
                    // The number is stored in the first empty slot. Only NRooms is consulted, not
                    // the label text, so a number typed into the box but never committed by
                    // buttonSaveMap is not what gets recorded.
                    if (NRoomsDelete[i] == null)
                    {
                        NRoomsDelete[i] = NRooms[indexRoom];
                        break;
                    }
                }
        }

        /// <summary>
        /// Автонумерация
        /// </summary>
        public void AvtoRoomsNext()
        {
            // Called after WinowsRoom has already raised AvtoRooms, so the default number is the
            // new count, and a freed number overrides it. Example: with rooms 1, 2 and 3, deleting
            // 2 sets the count to 2 and the pool to {"2"}. Adding a room raises the count to 3 and
            // guesses "3", then takes "2" and clears that pool slot, so the map shows 1, 3 and 2.
            NRooms[iRooms] = AvtoRooms.ToString();
            for (int i = 0; i <= kRooms; i++)
            {
                // Empty strings are skipped as well as nulls. A room created with auto-numbering
                // off has the number "", and deleting it puts "" into the pool.
                if (NRoomsDelete[i] != null && NRoomsDelete[i] != "")
                {
                    NRooms[iRooms] = NRoomsDelete[i];
                    NRoomsDelete[i] = null;
                    break;
                }
            }
        }



        /// <summary>
        /// Уничтожение картинок
        /// </summary>
        public void DeleteMap()
        {
            // Detaches every room part and arrow of the current map. The arrays keep their
            // references until the next map overwrites them.
            if (NewMap)
            {
                for (int i = 0; i <= kRooms; i++)
                {
                    Controls.Remove(mPicture[i]);
                    Controls.Remove(mLabel[i]);
                    Controls.Remove(mFountains[i]);
                    Controls.Remove(mGolems[i]);
                    Controls.Remove(mExits[i]);
                    Controls.Remove(mNotes[i]);
                }
                // kMoving is -1 on a map with no arrows, so this loop does not run.
                for (int i = 0; i <= kMoving; i++)
                {
                    Controls.Remove(dPicture[i]);
                }
                // Resets all 500 slots, not just 0..kRooms, so no number or freed number carries
                // over into the next map.
                for (int i = 0; i < 500; i++)
                {
                    mRooms[i] = 0;
                    NRooms[i] = "";
                    NRoomsDelete[i] = null;
                }
            }
        }


        private void toolStripButtonAvto_Click(object sender, EventArgs e)
        {
            // Flips the mode and relabels the button to offer the opposite action. Existing labels
            // are left unchanged; only rooms created afterwards, and later deletions, follow the
            // new mode.
            if (OfOnAvto)
            {
                OfOnAvto = false;
                toolStripButtonAvto.Text = "Включить автонумерацию комнат";
            }
            else
            {
                OfOnAvto = true;
                toolStripButtonAvto.Text = "Выключить автонумерацию комнат";
            }
        }


        /// <summary>
        /// Кнопка сохраняет сделанное в комнате
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            buttonSaveMap();
        }

        /// <summary>
        /// Сохраняет сделанное в комнате
        /// </summary>
        private void buttonSaveMap()
        {
            // Commits the box text as the room's stored number. textBoxN_TextChanged updates only
            // the label, so this is the one place where a typed number reaches NRooms.
            NRooms[indexRoom] = textBoxN.Text;
            mLabel[indexRoom].Text = NRooms[indexRoom];
        }

        /// <summary>
        /// Нажатие кнопки заврыть
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
        }


        #region Добавление комнаты

        /// <summary>
        /// Adds a north exit: a 14×25 arrow in the gap above the selected room, and a new room one
        /// grid step up unless one already stands there. In that case the arrow just links the two
        /// rooms. panelMenuVoid disables this button once an arrow occupies that spot, so each
        /// click creates a new arrow.
        /// </summary>
        public void buttonNorth_Click(object sender, EventArgs e)
        {
            //Разрешить добавлять комнаты только до количества в 450 комнат
            if (kRooms > MaxRoom || dRooms > MaxRoom) return;
            // The guard above lets kRooms and dRooms grow to at most MaxRoom + 1, which is 451,
            // well within the 500-slot arrays. Both arrow counters advance together here.
            kMoving++; dRooms++;
            PictureBox Start = new PictureBox();
            Start.Size = new System.Drawing.Size(14, 25);
            // With the selected room at (400,250), the arrow is placed at (418,225). The room at
            // (400,175) would place its south arrow on that same spot, so a link made from either
            // side disables the button on the other side.
            Start.Location = new System.Drawing.Point(mPicture[indexRoom].Location.X + 18, mPicture[indexRoom].Location.Y - 25);
            Start.Image = Resources.n1;
            Start.Name = '_' + "n" + "1" + dRooms.ToString();
            dPicture[dRooms] = Start;
            Controls.Add(dPicture[dRooms]);
            dPicture[dRooms].BringToFront();
            {
                // The target cell is worked back from the arrow's position: (418-18, 225-50) =
                // (400,175). That is exactly 75 pixels above the room.
                int dX = dPicture[dRooms].Location.X - 18;
                int dY = dPicture[dRooms].Location.Y - 50;
                if (SearchRoomBool(dX, dY))
                {
                    // The new room takes the next slot. WinowsRoom builds its label and markers
                    // from mPicture[iRooms], so it must run after that assignment. The new room is
                    // not selected, so indexRoom stays unchanged.
                    kRooms++; iRooms++;
                    PictureBox Start2 = new PictureBox();
                    Start2.Size = new System.Drawing.Size(50, 50);
                    Start2.Location = new System.Drawing.Point(dX, dY);
                    Start2.DoubleClick += new EventHandler(this.DoubleClickmPicture);
                    Start2.Image = Resources.room_known;
                    Start2.Click += new EventHandler(this.ClickmPicture);
                    Start2.Name = '_' + "p" + iRooms.ToString();
                    mPicture[iRooms] = Start2;
                    Controls.Add(mPicture[iRooms]);
                    mPicture[iRooms].BringToFront();
                    WinowsRoom();
                }
            }
            // New room controls are brought to the front and could cover the toolbar, compass and
            // panel, so these are raised again. panelMenuVoid then disables the exit just used.
            toolMenu.BringToFront();
            pictureBoxCompass.BringToFront();
            panelMenu.BringToFront();
            panelMenuVoid();
        }

        /// <summary>
        /// A diagonal arrow is a 75×75 square filling the corner gap between two diagonal rooms.
        /// The same square serves the NW–SE link of one pair of rooms and the NE–SW link of the
        /// crossing pair.
        /// </summary>
        private void buttonNorthWest_Click(object sender, EventArgs e)
        {
            //Разрешить добавлять комнаты только до количества в 450 комнат
            if (kRooms > MaxRoom || dRooms > MaxRoom) return;
            // With the room at (400,250), the square is at (350,200) and the target cell is at
            // (325,175).
            int dX = mPicture[indexRoom].Location.X - 50;
            int dY = mPicture[indexRoom].Location.Y - 50;
            // Проверка распологаеться ли стрелка где нибудь
            int MoveRoom = SearchMovingBool(dX, dY);
            // A result of -1 means the square is empty, so an n4 (NW–SE) arrow is drawn. Otherwise
            // the existing square holds neither _n4 nor _n5, since either would have disabled this
            // button. It is switched to n5, meaning both diagonals, and keeps its slot, so no
            // counter moves.
            if (MoveRoom == -1)
            {
                kMoving++; dRooms++;
                PictureBox Start = new PictureBox();
                Start.Size = new System.Drawing.Size(75, 75);
                Start.Location = new System.Drawing.Point(dX, dY); Start.Image = Resources.n4;
                Start.Name = '_' + "n" + "4" + dRooms.ToString();
                dPicture[dRooms] = Start;
                Controls.Add(dPicture[dRooms]);
                // Sending the square to the back keeps it behind the two rooms whose corners it
                // overlaps.
                dPicture[dRooms].SendToBack();
                MoveRoom = dRooms;
            }
            else
            {
                dPicture[MoveRoom].Image = Resources.n5;
                dPicture[MoveRoom].Name = '_' + "n" + "5" + MoveRoom.ToString();
            }
            // The target is worked back from the square: (350-25, 200-25) = (325,175), which is 75
            // pixels left and 75 pixels up from the room.
            dX = dPicture[MoveRoom].Location.X - 25;
            dY = dPicture[MoveRoom].Location.Y - 25;
            // If a room already stands there, only the arrow is added and it links the two rooms.
            if (SearchRoomBool(dX, dY))
            {
                kRooms++; iRooms++;
                PictureBox Start2 = new PictureBox();
                Start2.Size = new System.Drawing.Size(50, 50);
                Start2.Location = new System.Drawing.Point(dX, dY);
                Start2.DoubleClick += new EventHandler(this.DoubleClickmPicture);
                Start2.Image = Resources.room_known;
                Start2.Click += new EventHandler(this.ClickmPicture);
                Start2.Name = '_' + "p" + iRooms.ToString();
                mPicture[iRooms] = Start2;
                Controls.Add(mPicture[iRooms]);
                mPicture[iRooms].BringToFront();
                WinowsRoom();
            }
            toolMenu.BringToFront();
            pictureBoxCompass.BringToFront();
            panelMenu.BringToFront();
            panelMenuVoid();
        }

        /// <summary>
        /// Same scheme as north-west, mirrored: an n2 (NE–SW) square at (X+25, Y-50) and a target
        /// at (X+75, Y-75). For a room at (400,250) the square is (425,200), which is also the
        /// north-west square of a room at (475,250). That shared square is how the crossing n5
        /// arises.
        /// </summary>
        private void buttonNorthEast_Click(object sender, EventArgs e)
        {
            //Разрешить добавлять комнаты только до количества в 450 комнат
            if (kRooms > MaxRoom || dRooms > MaxRoom) return;
            int dX = mPicture[indexRoom].Location.X + 25;
            int dY = mPicture[indexRoom].Location.Y - 50;
            // Проверка распологаеться ли стрелка где нибудь
            int MoveRoom = SearchMovingBool(dX, dY);
            if (MoveRoom == -1)
            {
                kMoving++; dRooms++;
                PictureBox Start = new PictureBox();
                Start.Size = new System.Drawing.Size(75, 75);
                Start.Location = new System.Drawing.Point(dX, dY); Start.Image = Resources.n2;
                Start.Name = '_' + "n" + "2" + dRooms.ToString();
                dPicture[dRooms] = Start;
                Controls.Add(dPicture[dRooms]);
                dPicture[dRooms].SendToBack();
                MoveRoom = dRooms;
            }
            else
            {
                dPicture[MoveRoom].Image = Resources.n5;
                dPicture[MoveRoom].Name = '_' + "n" + "5" + MoveRoom.ToString();
            }
            // Worked back from the square: (425+50, 200-25) = (475,175).
            dX = dPicture[MoveRoom].Location.X + 50;
            dY = dPicture[MoveRoom].Location.Y - 25;
            if (SearchRoomBool(dX, dY))
            {
                kRooms++; iRooms++;
                PictureBox Start2 = new PictureBox(); Start2.Size = new System.Drawing.Size(50, 50);
                Start2.Location = new System.Drawing.Point(dX, dY);
                Start2.DoubleClick += new EventHandler(this.DoubleClickmPicture);
                Start2.Image = Resources.room_known;
                Start2.Click += new EventHandler(this.ClickmPicture);
                Start2.Name = '_' + "p" + iRooms.ToString(); mPicture[iRooms] = Start2;
                Controls.Add(mPicture[iRooms]);
                mPicture[iRooms].BringToFront();
                WinowsRoom();
            }
            toolMenu.BringToFront();
            pictureBoxCompass.BringToFront();
            panelMenu.BringToFront();
            panelMenuVoid();
        }

        /// <summary>
        /// Adds a west exit: a 25×14 arrow at (X-25, Y+18) and a target at (X-75, Y). For a room at
        /// (400,250) the arrow is (375,268) and the target (325,250). A room at (325,250) would
        /// place its east arrow on the same spot.
        /// </summary>
        private void buttonWest_Click(object sender, EventArgs e)
        {
            //Разрешить добавлять комнаты только до количества в 450 комнат
            if (kRooms > MaxRoom || dRooms > MaxRoom) return;
            kMoving++; dRooms++;
            PictureBox Start = new PictureBox();
            Start.Size = new System.Drawing.Size(25, 14);
            Start.Location = new System.Drawing.Point(mPicture[indexRoom].Location.X - 25, mPicture[indexRoom].Location.Y + 18);
            Start.Image = Resources.n3;
            Start.Name = '_' + "n" + "3" + dRooms.ToString();
            dPicture[dRooms] = Start;
            Controls.Add(dPicture[dRooms]);
            dPicture[dRooms].BringToFront();
            {
                // Worked back from the arrow: (375-50, 268-18) = (325,250).
                int dX = dPicture[dRooms].Location.X - 50;
                int dY = dPicture[dRooms].Location.Y - 18;
                if (SearchRoomBool(dX, dY))
                {
                    kRooms++; iRooms++;
                    PictureBox Start2 = new PictureBox();
                    Start2.Size = new System.Drawing.Size(50, 50);
                    Start2.Location = new System.Drawing.Point(dX, dY);
                    Start2.DoubleClick += new EventHandler(this.DoubleClickmPicture);
                    Start2.Image = Resources.room_known;
                    Start2.Click += new EventHandler(this.ClickmPicture);
                    Start2.Name = '_' + "p" + iRooms.ToString();
                    mPicture[iRooms] = Start2;
                    Controls.Add(mPicture[iRooms]);
                    mPicture[iRooms].BringToFront();
                    WinowsRoom();
                }
            }
            toolMenu.BringToFront();
            pictureBoxCompass.BringToFront();
            panelMenu.BringToFront();
            panelMenuVoid();
        }

        /// <summary>
        /// Adds an east exit: an arrow at (X+50, Y+18) and a target at (X+75, Y). West and east use
        /// the same n3 image because one arrow serves both neighbours.
        /// </summary>
        private void buttonEast_Click(object sender, EventArgs e)
        {
            //Разрешить добавлять комнаты только до количества в 450 комнат
            if (kRooms > MaxRoom || dRooms > MaxRoom) return;
            kMoving++; dRooms++;
            PictureBox Start = new PictureBox();
            Start.Size = new System.Drawing.Size(25, 14);
            Start.Location = new System.Drawing.Point(mPicture[indexRoom].Location.X + 50, mPicture[indexRoom].Location.Y + 18);
            Start.Image = Resources.n3;
            Start.Name = '_' + "n" + "3" + dRooms.ToString();
            dPicture[dRooms] = Start;
            Controls.Add(dPicture[dRooms]);
            dPicture[dRooms].BringToFront();
            {
                // For a room at (400,250) the arrow is at (450,268) and the target is (450+25,
                // 268-18) = (475,250).
                int dX = dPicture[dRooms].Location.X + 25;
                int dY = dPicture[dRooms].Location.Y - 18;
                if (SearchRoomBool(dX, dY))
                {
                    kRooms++; iRooms++;
                    PictureBox Start2 = new PictureBox();
                    Start2.Size = new System.Drawing.Size(50, 50);
                    Start2.Location = new System.Drawing.Point(dX, dY);
                    Start2.DoubleClick += new EventHandler(this.DoubleClickmPicture);
                    Start2.Image = Resources.room_known;
                    Start2.Click += new EventHandler(this.ClickmPicture);
                    Start2.Name = '_' + "p" + iRooms.ToString();
                    mPicture[iRooms] = Start2;
                    Controls.Add(mPicture[iRooms]);
                    mPicture[iRooms].BringToFront();
                    WinowsRoom();
                }
            }
            toolMenu.BringToFront();
            pictureBoxCompass.BringToFront();
            panelMenu.BringToFront();
            panelMenuVoid();
        }

        /// <summary>
        /// Adds a south exit: an arrow at (X+18, Y+50) and a target at (X, Y+75). It uses the north
        /// image n1, because the spot is shared with the lower room's north exit.
        /// </summary>
        private void buttonSouth_Click(object sender, EventArgs e)
        {
            //Разрешить добавлять комнаты только до количества в 450 комнат
            if (kRooms > MaxRoom || dRooms > MaxRoom) return;
            kMoving++; dRooms++;
            PictureBox Start = new PictureBox();
            Start.Size = new System.Drawing.Size(14, 25);
            Start.Location = new System.Drawing.Point(mPicture[indexRoom].Location.X + 18, mPicture[indexRoom].Location.Y + 50);
            Start.Image = Resources.n1;
            Start.Name = '_' + "n" + "1" + dRooms.ToString();
            dPicture[dRooms] = Start;
            Controls.Add(dPicture[dRooms]);
            dPicture[dRooms].BringToFront();
            {
                // For a room at (400,250) the arrow is at (418,300) and the target is (418-18,
                // 300+25) = (400,325).
                int dX = dPicture[dRooms].Location.X - 18;
                int dY = dPicture[dRooms].Location.Y + 25;
                if (SearchRoomBool(dX, dY))
                {
                    kRooms++;
                    iRooms++;
                    PictureBox Start2 = new PictureBox();
                    Start2.Size = new System.Drawing.Size(50, 50);
                    Start2.Location = new System.Drawing.Point(dX, dY);
                    Start2.DoubleClick += new EventHandler(this.DoubleClickmPicture);
                    Start2.Click += new EventHandler(this.ClickmPicture);
                    Start2.Image = Resources.room_known;
                    Start2.Name = '_' + "p" + iRooms.ToString();
                    mPicture[iRooms] = Start2;
                    Controls.Add(mPicture[iRooms]);
                    mPicture[iRooms].BringToFront();
                    WinowsRoom();
                }
            }
            toolMenu.BringToFront();
            pictureBoxCompass.BringToFront();
            panelMenu.BringToFront();
            panelMenuVoid();
        }

        /// <summary>
        /// Adds a south-west exit using an n2 square at (X-50, Y+25). This is the same square, and
        /// the same NE–SW image, that the target room would use for its north-east exit. It is
        /// switched to n5 when a crossing NW–SE link already occupies it.
        /// </summary>
        private void buttonSouthWest_Click(object sender, EventArgs e)
        {
            //Разрешить добавлять комнаты только до количества в 450 комнат
            if (kRooms > MaxRoom || dRooms > MaxRoom) return;
            int dX = mPicture[indexRoom].Location.X - 50;
            int dY = mPicture[indexRoom].Location.Y + 25;
            // Проверка распологаеться ли стрелка где нибудь
            int MoveRoom = SearchMovingBool(dX, dY);
            if (MoveRoom == -1)
            {
                kMoving++; dRooms++;
                PictureBox Start = new PictureBox();
                Start.Size = new System.Drawing.Size(75, 75);
                Start.Location = new System.Drawing.Point(dX, dY);
                Start.Image = Resources.n2;
                Start.Name = '_' + "n" + "2" + dRooms.ToString();
                dPicture[dRooms] = Start;
                Controls.Add(dPicture[dRooms]);
                dPicture[dRooms].SendToBack();
                MoveRoom = dRooms;
            }
            else
            {
                dPicture[MoveRoom].Image = Resources.n5;
                dPicture[MoveRoom].Name = '_' + "n" + "5" + MoveRoom.ToString();
            }
            // For a room at (400,250) the square is (350,275) and the target is (350-25, 275+50) =
            // (325,350).
            dX = dPicture[MoveRoom].Location.X - 25;
            dY = dPicture[MoveRoom].Location.Y + 50;
            if (SearchRoomBool(dX, dY))
            {
                kRooms++;
                iRooms++;
                PictureBox Start2 = new PictureBox();
                Start2.Size = new System.Drawing.Size(50, 50);
                Start2.Location = new System.Drawing.Point(dX, dY);
                Start2.DoubleClick += new EventHandler(this.DoubleClickmPicture);
                Start2.Image = Resources.room_known;
                Start2.Click += new EventHandler(this.ClickmPicture);
                Start2.Name = '_' + "p" + iRooms.ToString();
                mPicture[iRooms] = Start2;
                Controls.Add(mPicture[iRooms]);
                mPicture[iRooms].BringToFront();
                WinowsRoom();
            }
            toolMenu.BringToFront();
            pictureBoxCompass.BringToFront();
            panelMenu.BringToFront();
            panelMenuVoid();
        }

        /// <summary>
        /// Adds a south-east exit using an n4 square at (X+25, Y+25), which is shared with the
        /// target room's north-west exit. It is switched to n5 when a crossing NE–SW square is
        /// already there.
        /// </summary>
        private void SouthEast_Click(object sender, EventArgs e)
        {
            //Разрешить добавлять комнаты только до количества в 450 комнат
            if (kRooms > MaxRoom || dRooms > MaxRoom) return;
            int dX = mPicture[indexRoom].Location.X + 25;
            int dY = mPicture[indexRoom].Location.Y + 25;
            // Проверка распологаеться ли стрелка где нибудь
            int MoveRoom = SearchMovingBool(dX, dY);
            if (MoveRoom == -1)
            {
                kMoving++; dRooms++;
                PictureBox Start = new PictureBox();
                Start.Size = new System.Drawing.Size(75, 75);
                Start.Location = new System.Drawing.Point(dX, dY);
                Start.Image = Resources.n4;
                Start.Name = '_' + "n" + "4" + dRooms.ToString();
                dPicture[dRooms] = Start;
                Controls.Add(dPicture[dRooms]);
                dPicture[dRooms].SendToBack();
                MoveRoom = dRooms;
            }
            else
            {
                dPicture[MoveRoom].Image = Resources.n5;
                dPicture[MoveRoom].Name = '_' + "n" + "5" + MoveRoom.ToString();
            }
            // For a room at (400,250) the square is (425,275) and the target is (425+50, 275+50) =
            // (475,350).
            dX = dPicture[MoveRoom].Location.X + 50;
            dY = dPicture[MoveRoom].Location.Y + 50;
            if (SearchRoomBool(dX, dY))
            {
                kRooms++;
                iRooms++;
                PictureBox Start2 = new PictureBox();
                Start2.Size = new System.Drawing.Size(50, 50);
                Start2.Location = new System.Drawing.Point(dX, dY);
                Start2.DoubleClick += new EventHandler(this.DoubleClickmPicture);
                Start2.Image = Resources.room_known;
                Start2.Click += new EventHandler(this.ClickmPicture);
                Start2.Name = '_' + "p" + iRooms.ToString();
                mPicture[iRooms] = Start2;
                Controls.Add(mPicture[iRooms]);
                mPicture[iRooms].BringToFront();
                WinowsRoom();
            }
            toolMenu.BringToFront();
            pictureBoxCompass.BringToFront();
            panelMenu.BringToFront();
            panelMenuVoid();
        }

        /// <summary>
        /// Completes the room just stored at mPicture[iRooms]. It assigns the room's number and
        /// creates its label and four hidden markers at fixed offsets inside it, so it must run
        /// after the picture has been placed.
        /// </summary>
        public void WinowsRoom()
        {
            // The count rises before the number is chosen, so with auto-numbering on the default
            // number equals the new room count.
            AvtoRooms++;

            if (OfOnAvto)
                AvtoRoomsNext();
            else NRooms[iRooms] = "";

            // The label is placed at offset (+2,+17) and named "_l" followed by the slot, the form
            // that ActivetRoom parses back.
            Label LStart = new Label();
            LStart.Size = new Size(46, 15);
            LStart.TextAlign = ContentAlignment.MiddleCenter;
            LStart.Location = new System.Drawing.Point(mPicture[iRooms].Location.X + 2, mPicture[iRooms].Location.Y + 17);
            LStart.BackColor = System.Drawing.Color.Ivory;
            LStart.DoubleClick += new EventHandler(this.DoubleClickmPicture);
            LStart.Click += new EventHandler(this.ClickmPicture);
            LStart.Name = '_' + "l" + iRooms.ToString();
            LStart.Text = NRooms[iRooms];
            mLabel[iRooms] = LStart;
            Controls.Add(mLabel[iRooms]);
            mLabel[iRooms].BringToFront();

            // Markers sit in the room's corners: fountain at (2,32), note at (2,2), exit at (32,2)
            // and golem at (32,32). Each starts hidden with state 0 in its name, for example
            // "_f05" for slot 5, which panelMenuVoid reads as no fountain.
            PictureBox mFountain = new PictureBox();
            mFountain.Size = new System.Drawing.Size(16, 16);
            mFountain.Location = new Point(mPicture[iRooms].Location.X + 2, mPicture[iRooms].Location.Y + 32);
            mFountain.DoubleClick += new EventHandler(this.DoubleClickmPicture);
            mFountain.Click += new EventHandler(this.ClickmPicture);
            mFountain.Name = '_' + "f" + '0' + iRooms.ToString();
            mFountains[iRooms] = mFountain;
            Controls.Add(mFountains[iRooms]);
            mFountains[iRooms].BringToFront();
            mFountains[iRooms].Visible = false;

            PictureBox mNote = new PictureBox();
            mNote.Size = new System.Drawing.Size(16, 16);
            mNote.Location = new Point(mPicture[iRooms].Location.X + 2, mPicture[iRooms].Location.Y + 2);
            mNote.DoubleClick += new EventHandler(this.DoubleClickmPicture);
            mNote.Click += new EventHandler(this.ClickmPicture);
            mNote.Name = '_' + "n" + "0" + iRooms.ToString();
            mNotes[iRooms] = mNote;
            Controls.Add(mNotes[iRooms]);
            mNotes[iRooms].BringToFront();
            mNotes[iRooms].Visible = false;

            PictureBox mExit = new PictureBox();
            mExit.Size = new System.Drawing.Size(16, 16);
            mExit.Location = new Point(mPicture[iRooms].Location.X + 32, mPicture[iRooms].Location.Y + 2);
            mExit.DoubleClick += new EventHandler(this.DoubleClickmPicture);
            mExit.Click += new EventHandler(this.ClickmPicture);
            mExit.Name = '_' + "e" + '0' + iRooms.ToString();
            mExits[iRooms] = mExit;
            Controls.Add(mExits[iRooms]);
            mExits[iRooms].BringToFront();
            mExits[iRooms].Visible = false;

            PictureBox mGolem = new PictureBox();
            mGolem.Size = new System.Drawing.Size(16, 16);
            mGolem.Location = new Point(mPicture[iRooms].Location.X + 32, mPicture[iRooms].Location.Y + 32);
            mGolem.DoubleClick += new EventHandler(this.DoubleClickmPicture);
            mGolem.Click += new EventHandler(this.ClickmPicture);
            mGolem.Name = '_' + "g" + '0' + iRooms.ToString();
            mGolems[iRooms] = mGolem;
            Controls.Add(mGolems[iRooms]);
            mGolems[iRooms].BringToFront();
            mGolems[iRooms].Visible = false;

            // Clears the golem, exit and note boxes; the fountain radios are left alone.
            // panelMenuVoid, which each direction handler calls next, sets the golem and exit
            // boxes from the selected room's names.
            checkBoxGolems.Checked = false;
            checkBoxExit.Checked = false;
            checkBoxNote1.Checked = false;
            checkBoxNote2.Checked = false;
            checkBoxNote3.Checked = false;
            checkBoxNote4.Checked = false;
        }


        /// <summary>
        /// Поиск свободной клетки для комнаты
        /// </summary>
        public bool SearchRoomBool(int LocationX, int LocationY)
        {
            // Returns true when no room slot from 0 to kRooms has its top-left corner exactly at
            // the point. Exact matching works because every room stays on the 75-pixel lattice,
            // and scrolling shifts all rooms by the same amount. Parked deleted rooms do not block
            // their old cell.
            bool Search = true;
            for (int j = 0; j <= kRooms; j++)
            {
                int x; int y;
                x = mPicture[j].Location.X; y = mPicture[j].Location.Y;
                if (x == LocationX && y == LocationY) { Search = false; break; }
            }
            return Search;
        }

        /// <summary>
        /// Поиск свободной клетки для стрелки
        /// </summary>
        public int SearchMovingBool(int LocationX, int LocationY)
        {
            // Returns the first arrow slot whose top-left corner is exactly at the point, or -1 if
            // there is none. Any kind of arrow counts.
            int Search = -1;
            for (int j = 0; j <= kMoving; j++)
            {
                int x; int y;
                x = dPicture[j].Location.X; y = dPicture[j].Location.Y;
                if (x == LocationX && y == LocationY) { Search = j; break; }
            }
            return Search;
        }

        /// <summary>
        /// Поиск свободной клетки для стрелки
        /// </summary>
        public bool SearchMoving(int LocationX, int LocationY, String NameButton, bool Delete)
        {
            // Returns false when an arrow that blocks the named exit sits at the point. With
            // Delete set, it also hides, parks and detaches every such arrow; the loop has no
            // break, so all matches are handled. An unlisted button name leaves the result true.
            bool Search = true;
            for (int j = 0; j <= kMoving; j++)
            {
                int x; int y;
                x = dPicture[j].Location.X; y = dPicture[j].Location.Y;
                if (x == LocationX && y == LocationY)
                {
                    string searchName = dPicture[j].Name;
                    // Straight exits are blocked by any arrow at the spot. Diagonal exits are
                    // blocked only by an arrow whose Name holds that diagonal's code or the
                    // crossing code _n5, so a square carrying only the other diagonal can still be
                    // crossed.
                    switch (NameButton)
                    {
                        case "buttonNorth":
                            Search = false;
                            if (Delete)
                            {
                                dPicture[j].Visible = false;
                                dPicture[j].Location = new Point(1, 1);
                                Controls.Remove(dPicture[j]);
                            }
                            break;
                        case "buttonSouth":
                            Search = false;
                            if (Delete)
                            {
                                dPicture[j].Visible = false;
                                dPicture[j].Location = new Point(1, 1);
                                Controls.Remove(dPicture[j]);
                            }
                            break;
                        case "buttonWest":
                            Search = false;
                            if (Delete)
                            {
                                dPicture[j].Visible = false;
                                dPicture[j].Location = new Point(1, 1);
                                Controls.Remove(dPicture[j]);
                            }
                            break;
                        case "buttonEast":
                            Search = false;
                            if (Delete)
                            {
                                dPicture[j].Visible = false;
                                dPicture[j].Location = new Point(1, 1);
                                Controls.Remove(dPicture[j]);
                            }
                            break;
                        case "buttonNorthWest":
                            // IndexOf returns -1 when a code is absent, so the sum exceeds -2 only
                            // when at least one code is present. For example, "_n47" gives -1 + 0
                            // = -1 and blocks, while "_n27" gives -2 and does not.
                            if (searchName.IndexOf("_" + "n" + "5") + searchName.IndexOf("_" + "n" + "4") > -2)
                            {
                                Search = false;
                                if (Delete)
                                {
                                    dPicture[j].Visible = false;
                                    dPicture[j].Location = new Point(1, 1);
                                    Controls.Remove(dPicture[j]);
                                }
                            }
                            break;
                        case "buttonSouthEast":
                            if (searchName.IndexOf("_" + "n" + "5") + searchName.IndexOf("_" + "n" + "4") > -2)
                            {
                                Search = false;
                                if (Delete)
                                {
                                    dPicture[j].Visible = false;
                                    dPicture[j].Location = new Point(1, 1);
                                    Controls.Remove(dPicture[j]);
                                }
                            }
                            break;
                        case "buttonNorthEast":
                            // For the NE–SW pair the codes are _n5 and _n2. A lone NW–SE square
                            // "_n4…" sums to -2, so this diagonal stays open.
                            if (searchName.IndexOf("_" + "n" + "5") + searchName.IndexOf("_" + "n" + "2") > -2)
                            {
                                Search = false;
                                if (Delete)
                                {
                                    dPicture[j].Visible = false;
                                    dPicture[j].Location = new Point(1, 1);
                                    Controls.Remove(dPicture[j]);
                                }
                            }
                            break;
                        case "buttonSouthWest":
                            if (searchName.IndexOf("_" + "n" + "5") + searchName.IndexOf("_" + "n" + "2") > -2)
                            {
                                Search = false;
                                if (Delete)
                                {
                                    dPicture[j].Visible = false;
                                    dPicture[j].Location = new Point(1, 1);
                                    Controls.Remove(dPicture[j]);
                                }
                            }
                            break;
                    }
                }
            }
            return Search;
        }
        #endregion

        /// <summary>
        /// Обновляет панель
        /// </summary>
        public void panelMenuVoid()
        {
            // Refreshes the side panel from slot indexRoom. Assigning the label text to textBoxN
            // can raise TextChanged, which writes the same text straight back into the label.
            textBoxN.Text = mLabel[indexRoom].Text;
            // Shows the open-room count, which is AvtoRooms, not kRooms, so deleted slots are left
            // out.
            labelKRooms.Text = AvtoRooms.ToString();

            // Each direction is enabled only when SearchMoving finds no blocking arrow at that
            // exit, using the same offsets the add handlers use to place arrows. For example, a
            // room at (400,250) with an arrow at (418,225) gets its north button disabled.
            int PicturX = mPicture[indexRoom].Location.X;
            int PicturY = mPicture[indexRoom].Location.Y;
            // если выход уже есть
            if (SearchMoving(PicturX + 18, PicturY - 25, buttonNorth.Name, false))
                buttonNorth.Enabled = true;
            else buttonNorth.Enabled = false;
            if (SearchMoving(PicturX - 50, PicturY - 50, buttonNorthWest.Name, false))
                buttonNorthWest.Enabled = true;
            else buttonNorthWest.Enabled = false;
            if (SearchMoving(PicturX + 25, PicturY - 50, buttonNorthEast.Name, false))
                buttonNorthEast.Enabled = true;
            else buttonNorthEast.Enabled = false;
            if (SearchMoving(PicturX - 25, PicturY + 18, buttonWest.Name, false))
                buttonWest.Enabled = true;
            else buttonWest.Enabled = false;
            if (SearchMoving(PicturX + 50, PicturY + 18, buttonEast.Name, false))
                buttonEast.Enabled = true;
            else buttonEast.Enabled = false;
            if (SearchMoving(PicturX + 18, PicturY + 50, buttonSouth.Name, false))
                buttonSouth.Enabled = true;
            else buttonSouth.Enabled = false;
            if (SearchMoving(PicturX - 50, PicturY + 25, buttonSouthWest.Name, false))
                buttonSouthWest.Enabled = true;
            else buttonSouthWest.Enabled = false;
            if (SearchMoving(PicturX + 25, PicturY + 25, buttonSouthEast.Name, false))
                buttonSouthEast.Enabled = true;
            else buttonSouthEast.Enabled = false;
            // The radio chosen is the first kind k from 0 to 5 whose "_f" plus k appears in the
            // fountain Name. For example, "_f312" gives k = 3. Checking one radio from code
            // unchecks the others in the same container and runs no Click handler.
            string NameR = "";
            int Vr = 0;
            NameR = mFountains[indexRoom].Name;
            for (int FountainIndex = 0; FountainIndex < 6; FountainIndex++)
            {
                Vr = NameR.IndexOf("_" + "f" + FountainIndex.ToString());
                if (Vr > -1)
                {
                    switch (FountainIndex)
                    {
                        case 0: radioFountain0.Checked = true; break;
                        case 1: radioFountain1.Checked = true; break;
                        case 2: radioFountain2.Checked = true; break;
                        case 3: radioFountain3.Checked = true; break;
                        case 4: radioFountain4.Checked = true; break;
                        case 5: radioFountain5.Checked = true; break;
                    }
                    break;
                }
            }
            // Note kinds run from 0 to 4. Kind 0 means no note, so it checks nothing, and the loop
            // stops at the first kind found.
            NameR = mNotes[indexRoom].Name;
            for (int NoteIndex = 0; NoteIndex < 5; NoteIndex++)
            {
                Vr = NameR.IndexOf("_" + "n" + NoteIndex.ToString());
                if (Vr > -1)
                {
                    switch (NoteIndex)
                    {
                        case 1: checkBoxNote1.Checked = true; break;
                        case 2: checkBoxNote2.Checked = true; break;
                        case 3: checkBoxNote3.Checked = true; break;
                        case 4: checkBoxNote4.Checked = true; break;
                        default: break;
                    }
                    break;
                }
            }
            // The golem and exit boxes are set both ways, so they always match the room's names,
            // whatever state they were in before.
            NameR = mGolems[indexRoom].Name;
            if (NameR.Contains("_" + "g" + "1"))
                checkBoxGolems.Checked = true;
            else
                checkBoxGolems.Checked = false;
            NameR = mExits[indexRoom].Name;
            if (NameR.Contains("_" + "e" + "1"))
                checkBoxExit.Checked = true;
            else
                checkBoxExit.Checked = false;
            // Keeps the panel above any map controls that overlap it.
            panelMenu.BringToFront();

        }



        /// <summary>
        /// Перемещение по карте вверх
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            // Adding 50 to every Y slides the map down, bringing what lay above into view. The
            // other three buttons work the same way in their own directions.
            MapMoving(0, 50);
        }

        /// <summary>
        /// Перемещение по карте вниз
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            MapMoving(0, -50);
        }

        /// <summary>
        /// Перемещение по карте влево
        /// </summary>
        private void buttonLeft_Click(object sender, EventArgs e)
        {
            MapMoving(50, 0);
        }

        /// <summary>
        /// Перемещение по карте вправо
        /// </summary>
        private void buttonRight_Click(object sender, EventArgs e)
        {
            MapMoving(-50, 0);
        }

        /// <summary>
        /// Shifts every room part (slots 0..kRooms) and every arrow (slots 0..kMoving) by the same
        /// offset, detached slots included. Relative positions are therefore kept, and the
        /// exact-coordinate searches still line up. The 50-pixel step differs from the 75-pixel
        /// grid, but because it is applied to everything the lattice stays consistent.
        /// </summary>
        public void MapMoving(int MovingX, int MovingY)
        {
            // Raises the toolbar and compass first, so shifted map controls cannot cover them.
            toolMenu.BringToFront();
            pictureBoxCompass.BringToFront();
            for (int i = 0; i <= kRooms; i++)
            {
                mPicture[i].Location = new Point(mPicture[i].Location.X + MovingX, mPicture[i].Location.Y + MovingY);
                mLabel[i].Location = new Point(mLabel[i].Location.X + MovingX, mLabel[i].Location.Y + MovingY);
                mFountains[i].Location = new Point(mFountains[i].Location.X + MovingX, mFountains[i].Location.Y + MovingY);
                mGolems[i].Location = new Point(mGolems[i].Location.X + MovingX, mGolems[i].Location.Y + MovingY);
                mExits[i].Location = new Point(mExits[i].Location.X + MovingX, mExits[i].Location.Y + MovingY);
                mNotes[i].Location = new Point(mNotes[i].Location.X + MovingX, mNotes[i].Location.Y + MovingY);
            }
            for (int i = 0; i <= kMoving; i++)
            {
                dPicture[i].Location = new Point(dPicture[i].Location.X + MovingX, dPicture[i].Location.Y + MovingY);
            }
        }


        #region Пометки

        /// <summary>
        /// Notes are mutually exclusive. The other boxes are cleared from code, which runs none of
        /// their handlers, and then this box's Checked state, already toggled by the click,
        /// decides. When checked, the name becomes "_n1" plus the slot and the SPEC1 icon is shown.
        /// When unchecked, the name reverts to "_n0" plus the slot and the icon is cleared and
        /// hidden.
        /// </summary>
        private void checkBoxNote1_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxNote2.Checked = false;
            checkBoxNote3.Checked = false;
            checkBoxNote4.Checked = false;
            if (checkBoxNote1.Checked)
            { 
                mNotes[indexRoom].Name = "_" + "n" + "1" + indexRoom.ToString();
                mNotes[indexRoom].Image = Resources.SPEC1;
                mNotes[indexRoom].Visible = true;
            }
            else 
            {
                mNotes[indexRoom].Name = "_" + "n" + "0" + indexRoom.ToString();
                mNotes[indexRoom].Image = null;
                mNotes[indexRoom].Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as note 1, with code 2 and the SPEC2 icon.
        /// </summary>
        private void checkBoxNote2_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxNote1.Checked = false;
            checkBoxNote3.Checked = false;
            checkBoxNote4.Checked = false;
            if (checkBoxNote2.Checked)
            {
                mNotes[indexRoom].Name = "_" + "n" + "2" + indexRoom.ToString();
                mNotes[indexRoom].Image = Resources.SPEC2;
                mNotes[indexRoom].Visible = true;
            }
            else
            {
                mNotes[indexRoom].Name = "_" + "n" + "0" + indexRoom.ToString();
                mNotes[indexRoom].Image = null;
                mNotes[indexRoom].Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as note 1, with code 3 and the SPEC3 icon.
        /// </summary>
        private void checkBoxNote3_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxNote1.Checked = false;
            checkBoxNote2.Checked = false;
            checkBoxNote4.Checked = false;
            if (checkBoxNote3.Checked)
            {
                mNotes[indexRoom].Name = "_" + "n" + "3" + indexRoom.ToString();
                mNotes[indexRoom].Image = Resources.SPEC3;
                mNotes[indexRoom].Visible = true;
            }
            else
            {
                mNotes[indexRoom].Name = "_" + "n" + "0" + indexRoom.ToString();
                mNotes[indexRoom].Image = null;
                mNotes[indexRoom].Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as note 1, with code 4 and the SPEC4 icon.
        /// </summary>
        private void checkBoxNote4_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxNote1.Checked = false;
            checkBoxNote2.Checked = false;
            checkBoxNote3.Checked = false;
            if (checkBoxNote4.Checked)
            {
                mNotes[indexRoom].Name = "_" + "n" + "4" + indexRoom.ToString();
                mNotes[indexRoom].Image = Resources.SPEC4;
                mNotes[indexRoom].Visible = true;
            }
            else
            {
                mNotes[indexRoom].Name = "_" + "n" + "0" + indexRoom.ToString();
                mNotes[indexRoom].Image = null;
                mNotes[indexRoom].Visible = false;
            }
        }

        /// <summary>
        /// The name code "_g1" or "_g0" is what panelMenuVoid reads back. The image is what the
        /// golem count below is built from.
        /// </summary>
        private void checkBoxGolems_Click(object sender, EventArgs e)
        {
            if (checkBoxGolems.Checked)
            {
                mGolems[indexRoom].Name = "_" + "g" + "1" + indexRoom.ToString();
                mGolems[indexRoom].Image = Resources.stronggolem;
                mGolems[indexRoom].Visible = true;
            }
            else
            {
                mGolems[indexRoom].Name = "_" + "g" + "0" + indexRoom.ToString();
                mGolems[indexRoom].Image = null;
                mGolems[indexRoom].Visible = false;
            }
            // The count is derived, not stored, so it is recounted over every slot after each
            // toggle.
            int go = 0;
            for (int i = 0; i <= kRooms; i++)
            {
                if (mGolems[i].Image != null)
                    go++;
            }
            labelKGolens.Text = go.ToString();
        }

        /// <summary>
        /// The name code "_e1" or "_e0" records the exit flag that panelMenuVoid restores when this
        /// room is selected again.
        /// </summary>
        private void checkBoxExit_Click(object sender, EventArgs e)
        {
            if (checkBoxExit.Checked)
            {
                mExits[indexRoom].Name = "_" + "e" + "1" + indexRoom.ToString();
                mExits[indexRoom].Image = Resources.exit;
                mExits[indexRoom].Visible = true;
            }
            else
            {
                mExits[indexRoom].Name = "_" + "e" + "0" + indexRoom.ToString();
                mExits[indexRoom].Image = null;
                mExits[indexRoom].Visible = false;
            }
        }

        /// <summary>
        /// Kind 0 means no fountain: the name code reverts to "_f0" and the icon is cleared and
        /// hidden. Kinds 1 to 5 below set their own code and icon.
        /// </summary>
        private void radioFountain0_Click(object sender, EventArgs e)
        {
            mFountains[indexRoom].Name = "_" + "f" + "0" + indexRoom.ToString();
            mFountains[indexRoom].Image = null;
            mFountains[indexRoom].Visible = false;
        }

        /// <summary>
        /// Each kind handler writes a code, for example "_f1" plus the slot, which panelMenuVoid
        /// maps back to the matching radio.
        /// </summary>
        private void radioFountain1_Click(object sender, EventArgs e)
        {
            mFountains[indexRoom].Name = "_" + "f" + "1" + indexRoom.ToString();
            mFountains[indexRoom].Image = Resources.relax;
            mFountains[indexRoom].Visible = true;
        }

        private void radioFountain2_Click(object sender, EventArgs e)
        {
            mFountains[indexRoom].Name = "_" + "f" + "2" + indexRoom.ToString();
            mFountains[indexRoom].Image = Resources.vost;
            mFountains[indexRoom].Visible = true;
        }

        private void radioFountain3_Click(object sender, EventArgs e)
        {
            mFountains[indexRoom].Name = "_" + "f" + "3" + indexRoom.ToString();
            mFountains[indexRoom].Image = Resources.luck;
            mFountains[indexRoom].Visible = true;
        }

        private void radioFountain4_Click(object sender, EventArgs e)
        {
            mFountains[indexRoom].Name = "_" + "f" + "4" + indexRoom.ToString();
            mFountains[indexRoom].Image = Resources.vozb;
            mFountains[indexRoom].Visible = true;
        }

        private void radioFountain5_Click(object sender, EventArgs e)
        {
            mFountains[indexRoom].Name = "_" + "f" + "5" + indexRoom.ToString();
            mFountains[indexRoom].Image = Resources.vnim;
            mFountains[indexRoom].Visible = true;
        }

        #endregion

        /// <summary>
        /// Updates only the visible label. NRooms is changed only by buttonSaveMap or by numbering,
        /// and that stored value is what deletion returns to the pool.
        /// </summary>
        private void textBoxN_TextChanged(object sender, EventArgs e)
        {
            mLabel[indexRoom].Text = textBoxN.Text;
        }

        private void Cartographer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling first means only an explicit Yes lets the form close; any other answer
            // keeps it open.
            e.Cancel = true;
            DialogResult result = MessageBox.Show("Вы хотите закрыть картограф?",
                    "Картограф", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }
    }
}
