/*
 * Runs the configuration tool's startup and its main form's port, search and live-exchange
 * handling. Main shows a splash, sets the log path, builds the form and probes serial ports before
 * the message loop starts, so the Load handler finds the port list filled when it builds one tree
 * group per port. Clicking a port or device item in the tree binds the COM settings tab and the
 * device tab through their Tag properties. The search and exchange workers report back through
 * callbacks. Two timers copy live parameter values into the grids and move queued device error
 * strings into the on-screen log.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;

namespace MODBUS_config
{
    /// <summary>
    /// Класс формы для работы с устройствами и программой. 
    /// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Входная точка программы.
        /// </summary>
		[STAThread]
		static void Main()
		{
            //Показ логотипа
            LogoForm Form = new LogoForm();
            // The splash stays up while the form is built and the ports are probed, and is hidden
            // only after the fixed three-second sleep below.
            Form.Show("Copyright © 2009 НПП 'Альфаприбор' by Ivan Petrov, ver. 1.05.0068, date 04.10.2010");

            //Установка файлов для лога обмена и лога событий
            Constants.ApplicationDIR = Application.StartupPath;
            // The log path must be set before MainForm is constructed, since anything created from
            // here on may already log to it.
            Constants.LOGfile = Constants.ApplicationDIR + "\\exchange.log";

            //Запуск основного окна программы
            MForm = new MainForm();

            //Поиск СОМ-портов на компе
            MForm.COMSearch();

			//Логотип на 3сек.
            System.Threading.Thread.Sleep(3000);
            //Закрытие логотипа
            Form.Hide();
            // The splash is hidden and disposed before Application.Run, so only the main form
            // drives the message loop.
            Form.Dispose();
            Form = null;
            //Отображение всего
			Application.Run(MForm);
        }

        #region Общие МЕТОДЫ

        /// <summary>
        /// Событие загрузки формы в память. Произойдёт перед запуском программы.
        /// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{

            // Two marker files in the start-up folder decide whether the two extra parameter tabs
            // are shown; their bytes are also loaded into shared buffers in Constants.
            bool isDQC = System.IO.File.Exists(Constants.ApplicationDIR + "\\dqc.sel");
            bool isAdjuster = System.IO.File.Exists(Constants.ApplicationDIR + "\\adj.sel");

            
            // Both pages are captured by index before either is removed, because removing page 3
            // first would shift the adjuster page down to index 3.
            OTKpage = Param40XXtab.TabPages[3];
            AdjusterPage = Param40XXtab.TabPages[4];

            // The pages are always detached and then re-added only when their marker file exists,
            // so an absent file leaves the tab hidden for the whole session.
            Param40XXtab.TabPages.Remove(OTKpage);
            Param40XXtab.TabPages.Remove(AdjusterPage);

            if (isDQC != false)
            {
                // When both files exist, the pages are re-added in their original order, with the
                // first captured page before the adjuster page.
                Param40XXtab.TabPages.Add(OTKpage);
                using (FileStream fs = new FileStream(Constants.ApplicationDIR + "\\dqc.sel",
                    FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    // Reads at most the buffer's length from the marker file; a shorter file fills
                    // only the start of Constants.psvd_DQC.
                    fs.Read(Constants.psvd_DQC, 0, Constants.psvd_DQC.Length);
                }
            }

            if (isAdjuster != false)
            {
                // Same pattern as above, for the adjuster page and the Constants.psvd_Adjuster
                // buffer.
                Param40XXtab.TabPages.Add(AdjusterPage);
                using (FileStream fs = new FileStream(Constants.ApplicationDIR + "\\adj.sel",
                    FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    fs.Read(Constants.psvd_Adjuster, 0, Constants.psvd_Adjuster.Length);
                }
            }

            //Прорисовка заголовка формы
            versionPnl.Text = prgVersion;

            //Убиваем все вкладки
            for (int i = 0; i < GeneralTabs.Tabs.Count; i++)
            {
                // Every top-level tab starts hidden; RefreshCOMpnl and the device refresh methods
                // make tabs visible only when a tree item is clicked.
                GeneralTabs.Tabs[i].Visible = false;
            }
            //Убиваем тулбары
            this.uToolbars.Toolbars["GraphikTools"].Visible = false;

            //Окончательно убиваем все графики и события графиков
            this.SuperChart.ChartGroups[0].ChartData.SeriesList.RemoveAll();
            // Clears alarm zones, unbinds the point style from any series and restores axis scale
            // and auto-range, so the chart shows no leftover settings.
            this.SuperChart.ChartArea.PlotArea.AlarmZones.Clear();
            this.SuperChart.ChartGroups[0].ChartData.PointStylesList[0].SeriesIndex = -1;
            this.SuperChart.ChartArea.AxisX.ScrollBar.Scale = 1;
            this.SuperChart.ChartArea.AxisY.AutoMax = true;
            this.SuperChart.ChartArea.AxisY.AutoMin = true;
            
            //Инициализируем дерево устройств.
            this.Tree.Groups.Clear();
            // SerialPorts was filled by COMSearch in Main before Application.Run raised this Load
            // event, so each probed port gets one group here.
            foreach (SerialPortClass SPort in SerialPorts)
            {
                // The group key is the port name; SearchDev_Click and RefreshDeviceOnCOM later
                // look up the group by Port.Name.
                UltraExplorerBarGroup Group = this.Tree.Groups.Add(SPort.Name, SPort.Name + " | " + SPort.BaudRate.ToString() + " bps");
                Group.ToolTipText = SPort.Name + " | " + SPort.BaudRate.ToString() + " bps";
                // The "COMset" key is what Tree_ItemCheckStateChanging checks to open the port
                // settings; the Tag holds the port object itself.
                UltraExplorerBarItem COMSpeed = Group.Items.Add("COMset", "--Настройки порта--");
                COMSpeed.Tag = SPort;
                COMSpeed.Settings.AppearancesSmall.Appearance.Image = 6;
                Group.ItemSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
                Group.ItemSettings.HotTrackStyle = ItemHotTrackStyle.ColorAndUnderline;
                // Groups start collapsed; device items are added to them only after a search
                // finishes.
                Group.Expanded = false;
            }
            
            //Подготавливаем список иконок для цветовой палитры
            //Картинок палитры в ресурсе нет - рисуем образцы цветов графиков (Constants.ColorList)
            foreach (Color PenColor in Constants.ColorList)
            {
                // Each colour gets a solid swatch bitmap the size of the image list, and the
                // swatches are appended in ColorList order.
                Bitmap Sample = new Bitmap(PensColorList.ImageSize.Width, PensColorList.ImageSize.Height);
                using (Graphics g = Graphics.FromImage(Sample))
                    g.Clear(PenColor);
                PensColorList.Images.Add(Sample);
            }
            // Both maps are keyed by the image index, so a grid cell holding integer i shows image
            // i.
            Hashtable Styles = new Hashtable();
            Hashtable StylesDown = new Hashtable();
            for (int i = 0; i < PensColorList.Images.Count; i++)
            {
                // The loop covers every image now in PensColorList, including the swatches just
                // added.
                Styles.Add(i, PensColorList.Images[i]);
                // Each index maps to a string of i spaces. The cell then shows no visible text,
                // yet every value still has its own distinct display string; for example, index 3
                // maps to three spaces.
                StylesDown.Add(i, (new string(' ', i)));
            }
            

            //Добавляем стили таблиц
            C1.Win.C1FlexGrid.CellStyle MyStile = this.GraphGrid.Styles.Add("ColorListStyle");
            // The integer cell value is the colour index, which both maps above translate into an
            // image and display text.
            MyStile.DataType = typeof(Int32);
            MyStile.ImageMap = Styles;
            MyStile.DataMap = StylesDown;
            MyStile.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            MyStile.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;


            //Обновляем счётчик COM-портов и устройств
            PortDevCountRefresh();



            //Добавление стилей в таблицу отображения параметров устройства
            MyStile = this.TreePnl.Styles.Add("bool");
            // Boolean cells in the device parameter grid are drawn as centred check boxes.
            MyStile.DataType = typeof(bool);
            MyStile.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter;

            MyStile = this.TreePnl.Styles.Add("SensTypes");
            // These combo lists come from static tables on Dev_4019_Class, so the grid editors
            // offer the same choices that device class uses.
            MyStile.ComboList = Dev_4019_Class.SensTypes;

            MyStile = this.TreePnl.Styles.Add("YesNo");
            MyStile.ComboList = Dev_4019_Class.UseExtNames;

            MyStile = this.TreePnl.Styles.Add("FADC");
            MyStile.ComboList = Dev_4019_Class.FADCNames;
            MyStile.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            MyStile = this.TreePnl.Styles.Add("CenterCenter");
            MyStile.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            MyStile.DataType = typeof(string);

            MyStile = this.TreePnl.Styles.Add("CenterCenterUShort");
            MyStile.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            MyStile.DataType = typeof(ushort);

            MyStile = this.TreePnl.Styles.Add("CenterCenterFloat");
            MyStile.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            MyStile.DataType = typeof(float);

            // These two styles are registered with no settings; cells can still refer to them by
            // name.
            MyStile = this.TreePnl.Styles.Add("GoSelfCalibADCBtn");

            MyStile = this.TreePnl.Styles.Add("GoCompMeter");
		}

		/// <summary>
		/// Ручной поиск устройств на портах
		/// </summary>
		public void COMSearch()
		{
			// The list is cleared first, so calling this again replaces the ports instead of
			// adding duplicates.
			SerialPorts.Clear();
            SerialPortClass SP;

			// Probes the names COM1 to COM30; i stops before 31.
			for (int i = 1; i < 31; i++)
			{
				// Only ports for which CreateSerialPort returns a non-null object are kept.
				if ((SP = SerialPortClass.CreateSerialPort("COM" + i.ToString())) != null)
					SerialPorts.Add(SP);
			}
		}

        #endregion Общие МЕТОДЫ

        #region OthersThings

        /// <summary>
        /// Приватное событие отображения логов в окне приложения.
        /// </summary>
        /// <param name="Msg">Строка для занесения в лог.</param>
        private void AddLogMsg(string Msg)
        {
            //Из рабочего потока - через поток окна (под Mono прокрутка списка из другого потока может зависнуть)
            if (InvokeRequired)
            {
                //Окно уже закрыто (опрос ещё заканчивается) - строка пропадает
                try { BeginInvoke(new Action<string>(AddLogMsg), new object[] { Msg }); }
                catch (InvalidOperationException) { }
                // A call from another thread only queues itself on the UI thread and returns. If
                // the window is already gone, BeginInvoke throws InvalidOperationException and the
                // message is dropped.
                return;
            }
            // On the UI thread, the append and the trimming happen under a lock on the form.
            lock (this)
            {
                // Selecting the new item scrolls the list to the newest line, which is prefixed
                // with the time of day.
                LogList.SelectedIndex = LogList.Items.Add(DateTime.Now.ToString("HH:mm:ss") + " " + Msg);
                // Keeps the log at 1000 lines at most by dropping the oldest entries first.
                while (LogList.Items.Count > 1000)
                    LogList.Items.RemoveAt(0);
            }
        }
        
        #endregion OthersThings

        #region Работа с портом

        /// <summary>
        /// Приватное событие вызова настроек COM-порта по клику на иконку порта в дереве. 
        /// </summary>
        private void Tree_ItemCheckStateChanging(object sender, CancelableItemEventArgs e)
        {
            //Если клик на иконке порта
            if (e.Item.Key == "COMset")
            {
                //Убиваем вкладку прошлого выбранного прибора
                if (LastDevTab != null)
                {
                    // Hides the previously shown device tab so only the port settings tab stays
                    // visible for a port click.
                    LastDevTab.Visible = false;
                    LastDevTab = null;
                }
                //Инициализируем вкладку порта
                RefreshCOMpnl(e.Item.Tag as SerialPortClass, true);
            }

            //Если клик был на иконке прибора
            if (e.Item.Key == "USO")
            {
                // CurrentDevice is set before any refresh, so the code run by the refresh methods
                // below sees the newly clicked device.
                DevBaseClass CurDev = CurrentDevice = e.Item.Tag as DevBaseClass;

                //Инициализируем вкладки прибора и порта
                RefreshCOMpnl(CurDev.ParentPort, false);

                //Убиваем вкладку прошлого выбранного прибора
                if (LastDevTab != null)
                {
                    LastDevTab.Visible = false;
                    LastDevTab = null;
                }
                // Picks the tab builder by the device's runtime type: 4019 and 4060 devices have
                // their own builders, and any other device falls through to the universal one.
                if (CurDev is Dev_4019_Class) ReFresh4019(CurDev);
                else if (CurDev is Dev_4060_Class) ReFresh4060(CurDev);
                else ReFreshUnidev(CurDev);
            }
        }

        /// <summary>
        /// Приватный метод обновления выбранного порта.
        /// </summary>
        private void RefreshDeviceOnCOM(SerialPortClass Port)
        {
            // Passed to SearchDevices as its end-of-search callback; it rebuilds the port's group
            // and puts the search controls back into their idle state.
            lock (Tree)
            {
                try
                {
                    // BeginUpdate groups the item additions into one redraw, which EndUpdate
                    // closes at the end of the try block.
                    Tree.BeginUpdate();
                    UltraExplorerBarGroup Group = Tree.Groups[Port.Name];

                    if (Port.DevicesCount > 0)
                    {
                        for (int i = 0; i < Port.DevicesCount; i++)
                        {
                            // IDs from 0 to DevicesCount-1 are asked for, and a null result is
                            // skipped. Each device becomes a "USO" item whose Tag is the device,
                            // which the tree click handler reads.
                            if (Port.GetDeviceByID(i) != null)
                            {
                                UltraExplorerBarItem UsoDev = Group.Items.Add("USO",
                                    Port.GetDeviceByID(i).Name);
                                UsoDev.Tag = Port.GetDeviceByID(i);
                                UsoDev.Settings.AppearancesSmall.Appearance.Image = 7;
                            }
                        }
                    }

                    // Re-enables the tree that SearchDev_Click disabled and restores the button
                    // text, which SearchDev_Click uses as its search-running flag.
                    Tree.Enabled = true;
                    SearchDev.Text = "Начать поиск";
                    AddLogMsg(Port.Name + " - " + Constants.LOGendSearch + Port.DevicesCount);
                    Processing = false;
                    PortDevCountRefresh();
                    Tree.EndUpdate();
                }
                catch (Exception ex)
                {
                    // A failure is only logged; the tree and button then keep their searching
                    // state.
                    AddLogMsg("RefreshDeviceOnCOM error:  " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Приватные методы обновления счетчика устройств, и портов в окне приложения.
        /// </summary>
        private void PortDevCountRefresh()
        {
            // Totals devices over all ports; two ports with 3 and 0 devices give "2 портов; 3
            // устройств".
            int SumDev = 0;
            foreach (SerialPortClass Port in SerialPorts)
                SumDev += Port.DevicesCount;
            Ucount.Text = SerialPorts.Count + " портов; " + SumDev + " устройств";
        }

        /// <summary>
        /// Saves the cell value before the edit starts, then blocks edits in fixed regions of the
        /// grid.
        /// </summary>
        private void TreePnl_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            GridEditedValue = TreePnl.GetData(e.Row, e.Col);
            // Cancels edits in rows 2 to 8 for columns 2 and up, in column 1 for rows 9 and up,
            // and in rows 19 and 20 at any column. For example, (5,2) and (10,1) are locked, while
            // (3,1) stays editable.
            if ((e.Row > 1 && e.Row < 9 && e.Col > 1) || (e.Row > 8 && e.Col == 1) ||
                e.Row == 19 || e.Row == 20)
                e.Cancel = true;
        }
        #region Блок инициализации вкладки порта.
        /// <summary>
        /// Приватный метод обновления вкладки настроек выбранного COM-порта.
        /// </summary>
        private void RefreshCOMpnl(SerialPortClass Port, bool Selected)
        {
            // A null port, such as a device item whose ParentPort is null, leaves the tab as it
            // was.
            if (Port == null) return;

            UltraTab COMsettings = GeneralTabs.Tabs["COMsettings"];
            // The tab's Tag is the single binding that ResetBtn_Click, SearchDev_Click and the
            // three combo handlers read to find the current port.
            COMsettings.Tag = Port;
            COMsettings.Text = Port.Name;        //Записываем имя порта на корешок вкладки
            BaudCombo.Text = Port.BaudRate.ToString();
            // Parity and StopBits are used directly as combo indices, so each combo's item order
            // must match the port's numbering; assigning them may raise the combos' change
            // handlers.
            ParityCombo.SelectedIndex = Port.Parity;
            StopBitCombo.SelectedIndex = Port.StopBits;
            COMsettings.Visible = true;
            // A device click passes false, so the port tab becomes visible without taking focus
            // from the device tab that is selected next.
            if (Selected)
                COMsettings.Selected = Selected;
        }

        /// <summary>
        /// Приватное событие восстановления настроек COM-порта по умолчанию
        /// </summary>
        private void ResetBtn_Click(object sender, System.EventArgs e)
        {
            UltraTab COMsettings = GeneralTabs.Tabs["COMsettings"];
            // Does nothing until a port has been bound by RefreshCOMpnl.
            if (COMsettings.Tag == null) return;

            (COMsettings.Tag as SerialPortClass).BaudRate = 9600;
            // Index 3 is the 9600 entry in the table in BaudCombo_SelectedIndexChanged, so the
            // combo agrees with the value set just above.
            BaudCombo.SelectedIndex = 3;
            // Each assignment sets the port field first and then feeds that value, 0, into the
            // combo index.
            ParityCombo.SelectedIndex = (COMsettings.Tag as SerialPortClass).Parity = 0;
            StopBitCombo.SelectedIndex = (COMsettings.Tag as SerialPortClass).StopBits = 0;
            (COMsettings.Tag as SerialPortClass).ReFreshCOMSettings();
            // ReFreshCOMSettings is called after all three fields are reset, so the port picks up
            // the defaults together before the reset is logged.
            AddLogMsg((COMsettings.Tag as SerialPortClass).Name + " - " + Constants.LOGresetCOM);
        }

        /// <summary>
        /// Приватное событие по поиску устройств на СОМ-порту.
        /// </summary>
        private void SearchDev_Click(object sender, System.EventArgs e)
        {
            // A reversed range, such as from 10 to 5, is refused before any port state changes.
            if (AddrLo.Value > AddrHi.Value)
            {
                System.Windows.Forms.MessageBox.Show("Диапазон адресов поиска указан неверно. Задайте верный диапазон и повторите попытку",
                    "Внимание", MessageBoxButtons.OK);
                return;
            }

            UltraTab COMsettings = GeneralTabs.Tabs["COMsettings"];

            // Nothing happens until a port tab has been bound. The button's own text tells a new
            // search from a stop request.
            if (COMsettings.Tag != null)
            {
                //Запоминаем порт, с которым работаем сейчас.
                SerialPortClass Port = COMsettings.Tag as SerialPortClass;

                //Если нет ещё процесса поиска, то не ищем, а начинаем поиск
                if (SearchDev.Text != "Остановить поиск")
                {
                    AddLogMsg(Port.Name + " - " + Constants.LOGstartSearch);
                    Processing = true;

                    //Перед запуском процесса поиска, удаляем прошлый список устройств на СОМ-порту
                    UltraExplorerBarGroup PortPlace = Tree.Groups[Port.Name];
                    // The port's group is emptied and rebuilt with only its settings item, so
                    // devices from an earlier search disappear before the new results arrive.
                    PortPlace.Items.Clear();
                    UltraExplorerBarItem COMSpeed = PortPlace.Items.Add("COMset", "--Настройки порта--");
                    COMSpeed.Tag = Port;
                    COMSpeed.Settings.AppearancesSmall.Appearance.Image = 6;
                    COMSpeed.Checked = true;
                    // DoEvents lets the rebuilt tree repaint before the long search call blocks
                    // the handler.
                    Application.DoEvents();

                    //Делаем экранчик сделанным
                    Tree.Enabled = false;
                    // Tree.Enabled is turned off above and restored by RefreshDeviceOnCOM;
                    // SearchList is cleared here for the progress lines from ExchangeProgress.
                    SearchList.Items.Clear();
                    // The button switches to its stop label only if SearchDevices reports that it
                    // started. The two callbacks report each probed address and the end of the
                    // search.
                    if (Port.SearchDevices((int)AddrLo.Value, (int)AddrHi.Value,                    //запускаем поиск устройств
                        new SerialPortClass.SetProgressValue(ExchangeProgress),                 //обратная связь с обменом
                        new SerialPortClass.AfterThread(RefreshDeviceOnCOM)))                   //обратная связь окончания поиска
                       SearchDev.Text = "Остановить поиск";
                }
                //Если процесс уже запущен, и требуется прерывание поиска
                else
                {
                    // Stopping needs confirmation. The button goes back to its idle label only
                    // when StopSearch returns true, but the stop request is logged either way.
                    if (MessageBox.Show("Прервать процесс поиска устройств на порте " + Port.Name + "?",
                        "Внимание", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (Port.StopSearch())
                            SearchDev.Text = "Начать поиск";
                        AddLogMsg(Port.Name + " - " + Constants.LOGbreakSearch);
                    }
                }
            }
        }

        /// <summary>
        /// Приватное событие по получению данных с СОМ-порта.
        /// </summary>
        /// <param name="Val">Debug-Адрес отправки запроса.</param>
        /// <param name="ErrCode">Тип ошибки обмена</param>
        private void ExchangeProgress(int Val, int ErrCode)
        {
            // Used as the search's progress callback; each probed address produces one line.
            string Answ = "Адрес " + Val.ToString() + " - ";

            // Code 0 means a device answered. Codes 248 to 255 add a fixed text after the address,
            // and any other code is shown as a number reported by the device.
            switch (ErrCode)
            {
                case 0:
                    Answ += "Обнаружено MODBUS устройство.";
                    break;
                case 247:
                    // Unlike the other cases, this one replaces the whole string, so the address
                    // prefix is dropped.
                    Answ = "Ошибка открытия СОМ-порта.";
                    break;
                case 248:
                    Answ += "Прибор ответил ерундой.";
                    break;
                case 249:
                    Answ += "В ответе данных меньше, чем было запрошено.";
                    break;
                case 250:
                    Answ += "Нечетное количество байт в данных в ответе.";
                    break;
                case 251:
                    Answ += "Неверный код функции в ответе.";
                    break;
                case 252:
                    Answ += "Неверный адрес в ответе.";
                    break;
                case 253:
                    Answ += "Ошибка контрольной суммы в ответе.";
                    break;
                case 254:
                    Answ += "Нет ответа от прибора.";
                    break;
                case 255:
                    Answ += "Ошибка передачи запроса прибору.";
                    break;
                default:
                    Answ += "Прибор сообщает об ошибке - " + ErrCode.ToString();
                    break;
            }
            // Inserting at index 0 keeps the newest result at the top of the list.
            SearchList.Items.Insert(0, Answ);
        }

        /// <summary>
        /// Приватное событие проверки правильности и установки корректной скорости обмена
        /// </summary>
        private void BaudCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any exception is swallowed without a log line; for example, a null port when no tab
            // is bound makes the first Port access throw.
            try
            {
                UltraTab COMsettings = GeneralTabs.Tabs["COMsettings"];
                SerialPortClass Port = COMsettings.Tag as SerialPortClass;
                // A negative index puts the combo text back to the port's current rate. The switch
                // below then hits its default case and rewrites the same text.
                if (BaudCombo.SelectedIndex < 0)
                    BaudCombo.Text = Port.BaudRate.ToString();

                // Maps the combo index to a bit rate; for example, index 4 sets 19200. An index
                // above 7 leaves the port unchanged.
                switch (BaudCombo.SelectedIndex)
                {
                    case 0:
                        Port.BaudRate = 1200;
                        break;
                    case 1:
                        Port.BaudRate = 2400;
                        break;
                    case 2:
                        Port.BaudRate = 4800;
                        break;
                    case 3:
                        Port.BaudRate = 9600;
                        break;
                    case 4:
                        Port.BaudRate = 19200;
                        break;
                    case 5:
                        Port.BaudRate = 38400;
                        break;
                    case 6:
                        Port.BaudRate = 57600;
                        break;
                    case 7:
                        Port.BaudRate = 115200;
                        break;
                    default:
                        BaudCombo.Text = Port.BaudRate.ToString();
                        break;
                }
                // The log line uses the combo text, so it records what is shown rather than the
                // port's stored value.
                AddLogMsg(Port.Name + " - " + Constants.LOGbaudChange + " " + BaudCombo.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Приватное событие проверки правильности и установки корректной четности
        /// </summary>
        private void ParityCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UltraTab COMsettings = GeneralTabs.Tabs["COMsettings"];
            SerialPortClass Port = COMsettings.Tag as SerialPortClass;
            // Resetting the index from the port may raise this handler again before the assignment
            // below runs.
            if (ParityCombo.SelectedIndex < 0)
                ParityCombo.SelectedIndex = Port.Parity;
            
            // The combo index is stored directly as the port's parity value, so a negative index
            // would become a large byte.
            Port.Parity = (byte)ParityCombo.SelectedIndex;

            AddLogMsg(Port.Name + " - " + Constants.LOGparityChange + " " + ParityCombo.Text);
        }

        /// <summary>
        /// Приватное событие проверки правильности и установки корректного стоп она порта
        /// </summary>
        private void StopBitCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UltraTab COMsettings = GeneralTabs.Tabs["COMsettings"];
            SerialPortClass Port = COMsettings.Tag as SerialPortClass;
            // Same restore-then-store pattern as the parity handler, with the index stored as the
            // stop-bit value.
            if (StopBitCombo.SelectedIndex < 0)
                StopBitCombo.SelectedIndex = Port.StopBits;
            Port.StopBits = (byte)StopBitCombo.SelectedIndex;

            AddLogMsg(Port.Name + " - " + Constants.LOGstopbitChange + " " + StopBitCombo.Text);
        }
        #endregion Блок инициализации вкладки порта.
        #endregion Работа с портом

        #region Работа с устройствами

        //---------------Блок инициализации вкладки прибора

        /// <summary>
        /// Приватное событие обновления вкладки выбранного устройства
        /// </summary>
        private void ReFreshUnidev(DevBaseClass Dev)
        {
            // The universal tab builder; it expects Dev to be a Dev_Universal_Class.
            Dev_Universal_Class uDev = Dev as Dev_Universal_Class;

            //Получаем вкладку-наследника универсального устройства
            UltraTab UnideTab = GeneralTabs.Tabs["UniDev"];
            // LastDevTab tells the exchange button and the timers which device is shown; they read
            // the device back from this tab's Tag.
            LastDevTab = UnideTab;

            UnideTab.Text = Dev.Name;  //Записываем имя прибора на корешок вкладки
            UnideTab.Tag = Dev;        //Связываем вкладку с прибором
            UnideTab.Visible = true;   //Делаем её видимой
            UnideTab.Selected = true;  //Взводим вкладку


            // Shows the first inner page each time a device is opened.
            Param40XXtab.SelectedIndex = 0;
            
            //если не удалось проинициализировать грид - выходим
            
            if (uDev.ParamGrid == null) return;

            // From here on, the steps run only for a device whose grid exists, because the return
            // above stops earlier.
            pictureBox.Image = uDev.Picture;

            // Reads the device before the chart series are rebuilt.
            ReadAll(uDev);
            
            //инициализируем график
            uniChart.ChartGroups[0].ChartData.SeriesList.RemoveAll();
            // Only parameters marked GraphExchangeable get a series, and old series are cleared
            // first so they do not pile up when devices are switched.
            foreach (Parameter_Class par in uDev.ParametersList)
            {
                if (par.GraphExchangeable)
                    uniChart.ChartGroups[0].ChartData.SeriesList.Add(par.Serie);
            }
        }

        /// <summary>
        /// Приватный метод чтения всех вкладок устройства
        /// </summary>
        private void ReadAll(Dev_Universal_Class uDev)
        {
            AddLogMsg(Constants.MsgReadAll);

            // Each stage runs only if the exchange before it succeeded: reading the exchange tab,
            // then refreshing the identity tab, then reading the channels, then refreshing the
            // channel tab.
            if (ExchangeThread(new ThreadStart(ReadExchangeTab)))
            {
                ReFreshIdentifyTab();
                if (ExchangeThread(new ThreadStart(ReadChannalsTab)))
                {
                    ReFreshChannalsTab(uDev);
                }
            }
        }

        //---------------Блок обработки событий старта\остановки обмена

        /// <summary>
        /// Приватное событие старта\остановки обмена с устройством.
        /// </summary>
        private void ExchangeDevBtn_Click(object sender, System.EventArgs e)
        {
            // The exchange button works on the device bound to the current device tab; with no tab
            // shown, it only logs the error caption.
            Dev_Universal_Class CurDev = null;
            //Поиск выбранного устройства
            if (LastDevTab == null)
            {
                AddLogMsg(Constants.ErrorCaption);
                return;
            }
            // The button text is the running flag: "Обмен" starts the exchange and any other text
            // stops it.
            CurDev = LastDevTab.Tag as Dev_Universal_Class;

            //Запуск обмена
            if (ExchangeDevBtn.Text == "Обмен")
            {
                try
                {
                    // Clears the stop flag before the worker starts. AfterThread sets the flag
                    // again when the worker ends.
                    CurDev.StopEx = false;
                    OprPeriodDev.Enabled = false;
                    // The period field is clamped to 0 to 100 seconds and converted to
                    // milliseconds; for example, 2.5 gives ExPeriod 2500.
                    if ((double)OprPeriodDev.Value > 100)
                        OprPeriodDev.Value = 100d;
                    if ((double)OprPeriodDev.Value < 0)
                        OprPeriodDev.Value = 0;
                    CurDev.ExPeriod = (int)((double)OprPeriodDev.Value * 1000);

                    // AfterThread is passed as the completion callback; it undoes the UI changes
                    // made just below.
                    CurDev.StartExchange(new MODBUS_config.Dev_Universal_Class.AfterThread(AfterThread));

                    TimerGrid.Enabled = true;
                    Tree.Enabled = false;
                    ExchangeDevBtn.Text = "Стоп";
                    ExchangeDevBtn.Appearance = ExchangeBtn.Appearances["StopAppearance"];
                }
                catch (Exception exc)
                {
                    // If the start throws, only the button label is restored; the period field and
                    // the timer keep whatever state the try block reached.
                    ExchangeDevBtn.Text = "Обмен";
                    AddLogMsg("Start exchange error:  " + exc.Message);
                }
            }
            else
            {
                try
                {
                        // Stopping only raises StopEx and waits up to five seconds for the worker.
                        // The thread reference is cleared even if Join times out.
                        if (CurDev.ExchangeThread != null && CurDev.ExchangeThread.IsAlive)
                        {
                            CurDev.StopEx = true;

                            //Завершаем поток старта обмена
                            CurDev.ExchangeThread.Join(5000);
                            CurDev.ExchangeThread = null;
                        }
                }
                catch (Exception exc)
                {
                    AddLogMsg("Stop exchange rror:  " + exc.Message);
                }
            }
        }

        /// <summary>
        /// Приватное событие после старта\остановки обмена с устройством.
        /// </summary>
        /// <param name="Dev">Устройство, с которым работаем в данный момент</param>
        private void AfterThread(Dev_Universal_Class Dev)
        {
            // Puts back the controls that ExchangeDevBtn_Click changed when it started the
            // exchange.
            TimerGrid.Enabled = false;
            Tree.Enabled = true;
            OprPeriodDev.Enabled = true;
            ExchangeDevBtn.Text = "Обмен";
            ExchangeDevBtn.Appearance = ExchangeBtn.Appearances["StartAppearance"];

            //добавление записей об ошибках обмена
            if (Dev.LastErrMsg.Count > 0)
            {
                // The error box is shown only when the exchange ended by itself with StopEx still
                // false, not after a user stop; queued messages are logged in both cases.
                if (!Dev.StopEx) MessageBox.Show(Constants.ExchangeErrStopText, Constants.ErrorCaption,
                    MessageBoxButtons.OK);
                // Locking on SyncRoot keeps the worker from adding messages while the list is
                // logged and cleared.
                lock (Dev.LastErrMsg.SyncRoot)
                {
                    foreach (string Msg in Dev.LastErrMsg)
                        AddLogMsg(Msg);
                    Dev.LastErrMsg.Clear();
                }
            }

            //Сбрасываем флаг остановки обмена
            Dev.StopEx = true;
        }
        #endregion Работа с устройствами

        #region Таймер отображения обмена с прибором
        /// <summary>
        /// Copies the live values of the universal device into TreeXXPnl on each tick while its
        /// exchange thread reference is set, then drains the error queue.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            try
            {
                Dev_Universal_Class CurDev = null;
                Parameter_Class CurPar = null;
                //Инициализируем вкладку прибора

                if (LastDevTab == null)
                {
                    AddLogMsg(Constants.ErrorCaption);
                    return;
                }

                if (LastDevTab.Tag is Dev_Universal_Class)
                {
                    CurDev = LastDevTab.Tag as Dev_Universal_Class;
                    if (CurDev.ExchangeThread != null)
                    {
                        // Assumes ParamGrid covers every row and column of TreeXXPnl, since each
                        // cell reads the parameter at the same position.
                        for (int row = 0; row < this.TreeXXPnl.Rows.Count; row++)
                            for (int col = 0; col < this.TreeXXPnl.Cols.Count; col++)
                            {
                                CurPar = CurDev.ParamGrid[row, col];
                                // A turned-off ExchangeSwitch ends the inner loop, so the rest of
                                // that row is not refreshed on this tick.
                                if (CurPar.Type == Parameter_Class.ParType.ExchangeSwitch && !CurPar.BoolVal)
                                    break;
                                // Only parameters that are both exchangeable and enabled are
                                // written; other cells keep what the user or the first read put
                                // there.
                                if (CurPar.Exchangeable && CurPar.ExEnabled)
                                {
                                    switch (CurPar.Type)
                                    {
                                        case Parameter_Class.ParType.Float:
                                            TreeXXPnl[row, col] = CurPar.FloatVal;
                                            break;
                                        case Parameter_Class.ParType.Ushort:
                                            TreeXXPnl[row, col] = CurPar.UshortVal;
                                            break;
                                        case Parameter_Class.ParType.List:
                                            TreeXXPnl[row, col] = CurPar.GetCurrListString();
                                            break;
                                        case Parameter_Class.ParType.String:
                                            TreeXXPnl[row, col] = CurPar.StringVal;
                                            break;
                                        case Parameter_Class.ParType.Bool:
                                            // Bool and bit1 to bit16 parameters are shown as check
                                            // states rather than values.
                                            if (CurPar.BoolVal)
                                                TreeXXPnl.SetCellCheck(row, col, C1.Win.C1FlexGrid.CheckEnum.Checked);
                                            else
                                                TreeXXPnl.SetCellCheck(row, col, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                                            break;

                                        case Parameter_Class.ParType.bit1:
                                        case Parameter_Class.ParType.bit2:
                                        case Parameter_Class.ParType.bit3:
                                        case Parameter_Class.ParType.bit4:
                                        case Parameter_Class.ParType.bit5:
                                        case Parameter_Class.ParType.bit6:
                                        case Parameter_Class.ParType.bit7:
                                        case Parameter_Class.ParType.bit8:
                                        case Parameter_Class.ParType.bit9:
                                        case Parameter_Class.ParType.bit10:
                                        case Parameter_Class.ParType.bit11:
                                        case Parameter_Class.ParType.bit12:
                                        case Parameter_Class.ParType.bit13:
                                        case Parameter_Class.ParType.bit14:
                                        case Parameter_Class.ParType.bit15:
                                        case Parameter_Class.ParType.bit16:
                                            if (CurPar.BoolVal)
                                                TreeXXPnl.SetCellCheck(row, col, C1.Win.C1FlexGrid.CheckEnum.Checked);
                                            else
                                                TreeXXPnl.SetCellCheck(row, col, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                                            break;
                                    }
                                }
                            }
                    }

                    //Вывод сообщений об ошибках обмена
                    lock (CurDev.LastErrMsg.SyncRoot)
                    {
                        // The error queue is drained on every tick, even when no exchange thread
                        // is running.
                        foreach (string Msg in CurDev.LastErrMsg)
                            AddLogMsg(Msg);
                        CurDev.LastErrMsg.Clear();
                    }
                }
            }
            catch (Exception exc)
            {
                AddLogMsg("Exchange refresh timer error:  " + exc.Message);
            }
        }

        /// <summary>
        /// Does the same for 4019 devices, using their own row refresh helper.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            try
            {
                Dev_4019_Class CurDev = null;

                // With no device tab shown, every tick logs the error caption.
                if (LastDevTab == null)
                {
                    AddLogMsg(Constants.ErrorCaption);
                    return;
                }

                // Ticks while a device of another type is shown do nothing beyond the check above.
                if (LastDevTab.Tag is Dev_4019_Class)
                {
                    CurDev = LastDevTab.Tag as Dev_4019_Class;
                    //Прорисовка опрашиваемых строк таблицы каналов
                    if (CurDev.ExchangeThread != null)
                        ReFresh4019ValueRows(CurDev, false);

                    //Вывод сообщений об ошибках обмена
                    lock (CurDev.LastErrMsg.SyncRoot)
                    {
                        // Messages are drained under SyncRoot, just as in the universal timer, so
                        // each worker message is logged once.
                        foreach (string Msg in CurDev.LastErrMsg)
                            AddLogMsg(Msg);
                        CurDev.LastErrMsg.Clear();
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors are logged with their own prefix, which tells them apart from those of
                // the universal timer.
                AddLogMsg("Exchange 4019 refresh timer error:  " + exc.Message);
            }
        }
        #endregion Таймер отображения обмена с прибором

    }
}
