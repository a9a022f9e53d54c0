/*
 * Handles edits and button clicks on the 4019 pages of the main form and passes each change to the
 * Dev_4019_Class object kept in the Tag of LastDevTab. The device's write methods return an empty
 * string on success; any other string is shown in a message box and added to the log. The grid
 * handler maps each edited (row, column) cell to one write method and casts the cell's stored
 * value to the type that method takes. The buttons ask for confirmation where needed and run one
 * device command. After channel-related commands they reread the channel tab through
 * ExchangeThread, redraw the grid, and report the command's returned text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;

using Microsoft.Win32;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;


using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;


namespace MODBUS_config
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs after a cell of TreePnl is edited. Rows 2–8 of column 1 only set local flags on the
        /// device object. Every other handled cell becomes one device write, chosen by row and, for
        /// per-channel rows, by column. A non-empty result or an exception puts GridEditedValue
        /// back into the cell, so the grid does not keep a value the device refused.
        /// </summary>
        private void TreePnl_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            bool IsChecked = false;
            string ErrStr = "";
            try
            {
                // Without a selected device tab there is no object to write to, so the edit is
                // only logged and the cell keeps what the user typed.
                if (LastDevTab == null)
                {
                    this.AddLogMsg(Constants.ErrReadDef);
                    return;
                }
                // The device object is stored in the tab's Tag. Every branch below writes through
                // this one reference.
                Dev_4019_Class Dev4019 = LastDevTab.Tag as Dev_4019_Class;
                // Column 1 of rows 2, 3 and 5–8 holds check boxes. Row 4 is left out, so an edit
                // there falls through to the row switch below, which has no case for it, and
                // nothing happens.
                if (e.Col == 1 && e.Row < 9 && e.Row > 1 && e.Row != 4)
                {
                    // IsChecked stays false for any state other than Checked, so an indeterminate box
                    // counts as unchecked.
                    if (TreePnl.GetCellCheck(e.Row, e.Col) == CheckEnum.Checked) IsChecked = true;
                    // These cases only set properties on Dev4019 and send nothing to the device.
                    // ErrStr stays empty, so there is nothing to report.
                    switch (e.Row)
                    {
                        case 2:
                            Dev4019.ValueNormChecked = IsChecked;
                            break;
                        case 3:
                            Dev4019.ValueChecked = IsChecked;
                            break;
                        case 5:
                            Dev4019.ValueAttrChecked = IsChecked;
                            break;
                        case 6:
                            Dev4019.ValueErrorChecked = IsChecked;
                            break;
                        case 7:
                            Dev4019.ValueTimeChecked = IsChecked;
                            break;
                        case 8:
                            Dev4019.TempCompChecked = IsChecked;
                            break;
                    }
                    // Returning here skips the row switch and the error display, since no write
                    // was made.
                    return;
                }
                // Row 1, columns 2–9, holds eight check boxes. Each box stands for one bit of the
                // ENCN word, and column c maps to bit c−2.
                if (e.Row == 1 && e.Col < 10 && e.Col > 1)
                {
                    UInt16 EN = (UInt16)0;
                    if (TreePnl.GetCellCheck(e.Row, e.Col) == CheckEnum.Checked) IsChecked = true;
                    // Column 2 gives mask 1 and column 9 gives mask 128; each step to the right
                    // doubles the mask. Any other column leaves EN at 0, but the range check above
                    // already excludes those columns.
                    switch (e.Col)
                    {
                        case 2: EN = (UInt16)1;
                            break;
                        case 3: EN = (UInt16)2;
                            break;
                        case 4: EN = (UInt16)4;
                            break;
                        case 5: EN = (UInt16)8;
                            break;
                        case 6: EN = (UInt16)16;
                            break;
                        case 7: EN = (UInt16)32;
                            break;
                        case 8: EN = (UInt16)64;
                            break;
                        case 9: EN = (UInt16)128;
                            break;
                    }
                    // The new word is built from the value currently held in Dev4019.ENCN, so only
                    // the edited bit changes. For example, with ENCN = 5 (columns 2 and 4 on),
                    // checking column 5 gives 5 | 8 = 13, and unchecking column 2 gives 5 & ~1 =
                    // 4. The ~ and | produce an int, which the cast brings back to UInt16.
                    EN = IsChecked ? (UInt16)(Dev4019.ENCN | EN) : (UInt16)(Dev4019.ENCN & ~EN);
                    // The row-1 branch does not return. It continues into the row switch, which
                    // has no case for row 1, so this result reaches the error display below.
                    ErrStr = Dev4019.ENCNWrite(EN);
                }
                // This switch is reached for row 1 and for every cell outside column 1 of rows
                // 2–8. Rows with no case here (such as 15 and 18–20) leave ErrStr empty, so
                // editing them changes only the grid.
                switch (e.Row)
                {
                    // Rows 9–12 are per-channel rows. Columns 2–9 map to the numbered write
                    // methods 1–8, and each reads back the cell that was just edited.
                    case 9: switch (e.Col)
                        {
                            // Casting the cell object to String succeeds for a null cell as well
                            // and passes null on. A non-string value throws InvalidCastException,
                            // which the catch block reports and then restores the cell.
                            case 2: ErrStr = Dev4019.SensType1Write((String)TreePnl.GetData(9, 2)); break;
                            case 3: ErrStr = Dev4019.SensType2Write((String)TreePnl.GetData(9, 3)); break;
                            case 4: ErrStr = Dev4019.SensType3Write((String)TreePnl.GetData(9, 4)); break;
                            case 5: ErrStr = Dev4019.SensType4Write((String)TreePnl.GetData(9, 5)); break;
                            case 6: ErrStr = Dev4019.SensType5Write((String)TreePnl.GetData(9, 6)); break;
                            case 7: ErrStr = Dev4019.SensType6Write((String)TreePnl.GetData(9, 7)); break;
                            case 8: ErrStr = Dev4019.SensType7Write((String)TreePnl.GetData(9, 8)); break;
                            case 9: ErrStr = Dev4019.SensType8Write((String)TreePnl.GetData(9, 9)); break;
                        } break;
                    case 10:
                        switch (e.Col)
                        {
                            case 2: ErrStr = Dev4019.UseExtTcomp1Write((String)TreePnl.GetData(10, 2)); break;
                            case 3: ErrStr = Dev4019.UseExtTcomp2Write((String)TreePnl.GetData(10, 3)); break;
                            case 4: ErrStr = Dev4019.UseExtTcomp3Write((String)TreePnl.GetData(10, 4)); break;
                            case 5: ErrStr = Dev4019.UseExtTcomp4Write((String)TreePnl.GetData(10, 5)); break;
                            case 6: ErrStr = Dev4019.UseExtTcomp5Write((String)TreePnl.GetData(10, 6)); break;
                            case 7: ErrStr = Dev4019.UseExtTcomp6Write((String)TreePnl.GetData(10, 7)); break;
                            case 8: ErrStr = Dev4019.UseExtTcomp7Write((String)TreePnl.GetData(10, 8)); break;
                            case 9: ErrStr = Dev4019.UseExtTcomp8Write((String)TreePnl.GetData(10, 9)); break;
                        }
                        break;
                    case 11:
                        switch (e.Col)
                        {
                            // (Single) is an unboxing cast, so the cell must hold a boxed float
                            // exactly. A double or decimal in the cell throws, and the catch block
                            // restores the old value.
                            case 2: ErrStr = Dev4019.TCompOffset1Write((Single)TreePnl.GetData(11, 2)); break;
                            case 3: ErrStr = Dev4019.TCompOffset2Write((Single)TreePnl.GetData(11, 3)); break;
                            case 4: ErrStr = Dev4019.TCompOffset3Write((Single)TreePnl.GetData(11, 4)); break;
                            case 5: ErrStr = Dev4019.TCompOffset4Write((Single)TreePnl.GetData(11, 5)); break;
                            case 6: ErrStr = Dev4019.TCompOffset5Write((Single)TreePnl.GetData(11, 6)); break;
                            case 7: ErrStr = Dev4019.TCompOffset6Write((Single)TreePnl.GetData(11, 7)); break;
                            case 8: ErrStr = Dev4019.TCompOffset7Write((Single)TreePnl.GetData(11, 8)); break;
                            case 9: ErrStr = Dev4019.TCompOffset8Write((Single)TreePnl.GetData(11, 9)); break;
                        }
                        break;
                    case 12:
                        switch (e.Col)
                        {
                            case 2: ErrStr = Dev4019.Offset1Write((Single)TreePnl.GetData(12, 2)); break;
                            case 3: ErrStr = Dev4019.Offset2Write((Single)TreePnl.GetData(12, 3)); break;
                            case 4: ErrStr = Dev4019.Offset3Write((Single)TreePnl.GetData(12, 4)); break;
                            case 5: ErrStr = Dev4019.Offset4Write((Single)TreePnl.GetData(12, 5)); break;
                            case 6: ErrStr = Dev4019.Offset5Write((Single)TreePnl.GetData(12, 6)); break;
                            case 7: ErrStr = Dev4019.Offset6Write((Single)TreePnl.GetData(12, 7)); break;
                            case 8: ErrStr = Dev4019.Offset7Write((Single)TreePnl.GetData(12, 8)); break;
                            case 9: ErrStr = Dev4019.Offset8Write((Single)TreePnl.GetData(12, 9)); break;
                        }
                        break;
                    // From here to row 49 each row is a single setting. The value is always read
                    // from column 2, whatever e.Col is.
                    case 13: ErrStr = Dev4019.FADCWrite((String)TreePnl.GetData(13, 2));
                        break;
                    // Rows 14 and 17 unbox to UInt16, so those cells must hold that exact type for
                    // the write to go through.
                    case 14: ErrStr = Dev4019.dTSelfCalibADCWrite((UInt16)TreePnl.GetData(14, 2));
                        break;
                    case 16: ErrStr = Dev4019.FADCcompWrite((String)TreePnl.GetData(16, 2));
                        break;
                    case 17: ErrStr = Dev4019.dTCompMeterWrite((UInt16)TreePnl.GetData(17, 2));
                        break;
                    case 21: ErrStr = Dev4019.RRefCompWrite((Single)TreePnl.GetData(21, 2));
                        break;
                    // Rows 22–49 alternate offset and slope for ranges 0–13. An even row is the
                    // offset and the next odd row is the slope, with range n = (row − 22) / 2. For
                    // example, row 24 gives (24 − 22) / 2 = 1 and calls OffsetRange1Write, and row
                    // 25 calls SlopeRange1Write.
                    case 22: ErrStr = Dev4019.OffsetRange0Write((Single)TreePnl.GetData(22, 2));
                        break;
                    case 23: ErrStr = Dev4019.SlopeRange0Write((Single)TreePnl.GetData(23, 2));
                        break;
                    case 24: ErrStr = Dev4019.OffsetRange1Write((Single)TreePnl.GetData(24, 2));
                        break;
                    case 25: ErrStr = Dev4019.SlopeRange1Write((Single)TreePnl.GetData(25, 2));
                        break;
                    case 26: ErrStr = Dev4019.OffsetRange2Write((Single)TreePnl.GetData(26, 2));
                        break;
                    case 27: ErrStr = Dev4019.SlopeRange2Write((Single)TreePnl.GetData(27, 2));
                        break;
                    case 28: ErrStr = Dev4019.OffsetRange3Write((Single)TreePnl.GetData(28, 2));
                        break;
                    case 29: ErrStr = Dev4019.SlopeRange3Write((Single)TreePnl.GetData(29, 2));
                        break;
                    case 30: ErrStr = Dev4019.OffsetRange4Write((Single)TreePnl.GetData(30, 2));
                        break;
                    case 31: ErrStr = Dev4019.SlopeRange4Write((Single)TreePnl.GetData(31, 2));
                        break;
                    case 32: ErrStr = Dev4019.OffsetRange5Write((Single)TreePnl.GetData(32, 2));
                        break;
                    case 33: ErrStr = Dev4019.SlopeRange5Write((Single)TreePnl.GetData(33, 2));
                        break;
                    case 34: ErrStr = Dev4019.OffsetRange6Write((Single)TreePnl.GetData(34, 2));
                        break;
                    case 35: ErrStr = Dev4019.SlopeRange6Write((Single)TreePnl.GetData(35, 2));
                        break;
                    case 36: ErrStr = Dev4019.OffsetRange7Write((Single)TreePnl.GetData(36, 2));
                        break;
                    case 37: ErrStr = Dev4019.SlopeRange7Write((Single)TreePnl.GetData(37, 2));
                        break;
                    case 38: ErrStr = Dev4019.OffsetRange8Write((Single)TreePnl.GetData(38, 2));
                        break;
                    case 39: ErrStr = Dev4019.SlopeRange8Write((Single)TreePnl.GetData(39, 2));
                        break;
                    case 40: ErrStr = Dev4019.OffsetRange9Write((Single)TreePnl.GetData(40, 2));
                        break;
                    case 41: ErrStr = Dev4019.SlopeRange9Write((Single)TreePnl.GetData(41, 2));
                        break;
                    case 42: ErrStr = Dev4019.OffsetRange10Write((Single)TreePnl.GetData(42, 2));
                        break;
                    case 43: ErrStr = Dev4019.SlopeRange10Write((Single)TreePnl.GetData(43, 2));
                        break;
                    case 44: ErrStr = Dev4019.OffsetRange11Write((Single)TreePnl.GetData(44, 2));
                        break;
                    case 45: ErrStr = Dev4019.SlopeRange11Write((Single)TreePnl.GetData(45, 2));
                        break;
                    case 46: ErrStr = Dev4019.OffsetRange12Write((Single)TreePnl.GetData(46, 2));
                        break;
                    case 47: ErrStr = Dev4019.SlopeRange12Write((Single)TreePnl.GetData(47, 2));
                        break;
                    case 48: ErrStr = Dev4019.OffsetRange13Write((Single)TreePnl.GetData(48, 2));
                        break;
                    case 49: ErrStr = Dev4019.SlopeRange13Write((Single)TreePnl.GetData(49, 2));
                        break;
                    // Rows 50–53 are per column again. Column c calls the method whose suffix is
                    // 14 followed by c − 2, so column 2 gives OffsetRange140 and column 9 gives
                    // OffsetRange147. Rows 52 and 53 use 15 the same way.
                    case 50:
                        switch (e.Col)
                        {
                            case 2: ErrStr = Dev4019.OffsetRange140Write((Single)TreePnl.GetData(50, 2));
                                break;
                            case 3: ErrStr = Dev4019.OffsetRange141Write((Single)TreePnl.GetData(50, 3));
                                break;
                            case 4: ErrStr = Dev4019.OffsetRange142Write((Single)TreePnl.GetData(50, 4));
                                break;
                            case 5: ErrStr = Dev4019.OffsetRange143Write((Single)TreePnl.GetData(50, 5));
                                break;
                            case 6: ErrStr = Dev4019.OffsetRange144Write((Single)TreePnl.GetData(50, 6));
                                break;
                            case 7: ErrStr = Dev4019.OffsetRange145Write((Single)TreePnl.GetData(50, 7));
                                break;
                            case 8: ErrStr = Dev4019.OffsetRange146Write((Single)TreePnl.GetData(50, 8));
                                break;
                            case 9: ErrStr = Dev4019.OffsetRange147Write((Single)TreePnl.GetData(50, 9));
                                break;
                        }
                        break;
                    case 51:
                        switch (e.Col)
                        {
                            case 2: ErrStr = Dev4019.SlopeRange140Write((Single)TreePnl.GetData(51, 2));
                                break;
                            case 3: ErrStr = Dev4019.SlopeRange141Write((Single)TreePnl.GetData(51, 3));
                                break;
                            case 4: ErrStr = Dev4019.SlopeRange142Write((Single)TreePnl.GetData(51, 4));
                                break;
                            case 5: ErrStr = Dev4019.SlopeRange143Write((Single)TreePnl.GetData(51, 5));
                                break;
                            case 6: ErrStr = Dev4019.SlopeRange144Write((Single)TreePnl.GetData(51, 6));
                                break;
                            case 7: ErrStr = Dev4019.SlopeRange145Write((Single)TreePnl.GetData(51, 7));
                                break;
                            case 8: ErrStr = Dev4019.SlopeRange146Write((Single)TreePnl.GetData(51, 8));
                                break;
                            case 9: ErrStr = Dev4019.SlopeRange147Write((Single)TreePnl.GetData(51, 9));
                                break;
                        }
                        break;
                    case 52:
                        switch (e.Col)
                        {
                            case 2: ErrStr = Dev4019.OffsetRange150Write((Single)TreePnl.GetData(52, 2));
                                break;
                            case 3: ErrStr = Dev4019.OffsetRange151Write((Single)TreePnl.GetData(52, 3));
                                break;
                            case 4: ErrStr = Dev4019.OffsetRange152Write((Single)TreePnl.GetData(52, 4));
                                break;
                            case 5: ErrStr = Dev4019.OffsetRange153Write((Single)TreePnl.GetData(52, 5));
                                break;
                            case 6: ErrStr = Dev4019.OffsetRange154Write((Single)TreePnl.GetData(52, 6));
                                break;
                            case 7: ErrStr = Dev4019.OffsetRange155Write((Single)TreePnl.GetData(52, 7));
                                break;
                            case 8: ErrStr = Dev4019.OffsetRange156Write((Single)TreePnl.GetData(52, 8));
                                break;
                            case 9: ErrStr = Dev4019.OffsetRange157Write((Single)TreePnl.GetData(52, 9));
                                break;
                        }
                        break;
                    case 53:
                        switch (e.Col)
                        {
                            case 2: ErrStr = Dev4019.SlopeRange150Write((Single)TreePnl.GetData(53, 2));
                                break;
                            case 3: ErrStr = Dev4019.SlopeRange151Write((Single)TreePnl.GetData(53, 3));
                                break;
                            case 4: ErrStr = Dev4019.SlopeRange152Write((Single)TreePnl.GetData(53, 4));
                                break;
                            case 5: ErrStr = Dev4019.SlopeRange153Write((Single)TreePnl.GetData(53, 5));
                                break;
                            case 6: ErrStr = Dev4019.SlopeRange154Write((Single)TreePnl.GetData(53, 6));
                                break;
                            case 7: ErrStr = Dev4019.SlopeRange155Write((Single)TreePnl.GetData(53, 7));
                                break;
                            case 8: ErrStr = Dev4019.SlopeRange156Write((Single)TreePnl.GetData(53, 8));
                                break;
                            case 9: ErrStr = Dev4019.SlopeRange157Write((Single)TreePnl.GetData(53, 9));
                                break;
                        }
                        break;
                }
                #region Отображение ошибки при присвоении значения ячейке таблицы и сообщения последней (ErrStr) ошибки
                // An empty string is the only value treated as success. Any other text is shown
                // and logged.
                if (ErrStr != "")
                {
                    // GridEditedValue is written back into the edited cell, so the grid shows the
                    // earlier value instead of the one the device refused.
                    TreePnl[e.Row, e.Col] = GridEditedValue;
                    MessageBox.Show(ErrStr, Constants.ErrorCaption, MessageBoxButtons.OK);
                    this.AddLogMsg(ErrStr);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // An exception is handled the same way as a failed write: the cell is restored,
                // then the message is shown and logged with the handler name in front.
                TreePnl[e.Row, e.Col] = GridEditedValue;
                MessageBox.Show(ex.Message, Constants.ErrorCaption, MessageBoxButtons.OK);
                this.AddLogMsg("TreePnl_AfterEdit error:  " + ex.Message);
            }
        }

        /// <summary>
        /// Sends the averaging count to the device each time the NambAverage control changes. A
        /// non-empty result is shown and logged, but the control's value is not rolled back.
        /// </summary>
        private void NambAverage_ValueChanged(object sender, EventArgs e)
        {
            if (LastDevTab == null)
            {
                this.AddLogMsg(Constants.ErrReadDef);
                return;
            }
            Dev_4019_Class Dev4019 = LastDevTab.Tag as Dev_4019_Class;
            String ErrStr = Dev4019.NambAverageWrite((UInt16)NambAverage.Value);
            if (ErrStr != "")
            {
                MessageBox.Show(ErrStr, Constants.ErrorCaption, MessageBoxButtons.OK);
                this.AddLogMsg(ErrStr);
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region 4019 Редактирование вкладки каналов
        /// <summary>
        /// Runs offset calibration for the channel chosen in ChannelBox and then reloads the
        /// channel tab, so the grid shows the coefficients after calibration.
        /// </summary>
        private void ClbOffsetBtn_Click(object sender, EventArgs e)
        {
            // The user is asked to confirm before the device tab is checked, so the question
            // appears even when no device is selected.
            if (MessageBox.Show(Constants.MsgCalib, Constants.WarningCaption, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            if (LastDevTab == null)
            {
                this.AddLogMsg(Constants.ErrReadDef);
                return;
            }
            Dev_4019_Class Dev4019 = LastDevTab.Tag as Dev_4019_Class;
            ClbOffsetText.Text = "Идёт калибровка...";
            // Refresh repaints the label at once. The calibration call that follows runs on this
            // UI thread and blocks message processing until it returns, so without Refresh the
            // progress text would never be seen.
            ClbOffsetText.Refresh();
            // The zero-based SelectedIndex of ChannelBox is passed as the channel number.
            String ErrStr = Dev4019.GoClbOffset((UInt16)ChannelBox.SelectedIndex);
            ClbOffsetText.Text = ErrStr;
            // ExchangeThread runs Read4019ChannalsTab and returns a bool. The grid is redrawn only
            // when that returns true, so a failed reread leaves the previous grid contents on
            // screen.
            if (this.ExchangeThread(new ThreadStart(this.Read4019ChannalsTab)))
            {
                this.ReFresh4019ChannalGridTab();
            }
            this.ClbOffsetText.Text = ErrStr;
            // The returned text is shown and logged whether or not calibration succeeded, so it
            // acts as the status message in both cases.
            MessageBox.Show(ErrStr, Constants.WarningCaption, MessageBoxButtons.OK);
            this.AddLogMsg(ErrStr);
        }

        /// <summary>
        /// Span calibration follows the same steps as offset calibration (confirm, progress text,
        /// device call, reread, report), using ClbSpanText and GoClbSpan.
        /// </summary>
        private void ClbSpanBtn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Constants.MsgCalib, Constants.WarningCaption, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            if (LastDevTab == null)
            {
                this.AddLogMsg(Constants.ErrReadDef);
                return;
            }
            Dev_4019_Class Dev4019 = LastDevTab.Tag as Dev_4019_Class;
            ClbSpanText.Text = "Идёт калибровка...";
            ClbSpanText.Refresh();
            String ErrStr = Dev4019.GoClbSpan((UInt16)ChannelBox.SelectedIndex);
            ClbSpanText.Text = ErrStr;
            if (this.ExchangeThread(new ThreadStart(this.Read4019ChannalsTab)))
            {
                this.ReFresh4019ChannalGridTab();
            }
            ClbSpanText.Text = ErrStr;
            MessageBox.Show(ErrStr, Constants.WarningCaption, MessageBoxButtons.OK);
            AddLogMsg(ErrStr);
        }

        /// <summary>
        /// Resistance compensation calibration works like the other two but takes no channel, so
        /// ChannelBox has no effect here.
        /// </summary>
        private void ClbRCompBtn_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Constants.MsgCalib, Constants.WarningCaption, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            if (LastDevTab == null)
            {
                this.AddLogMsg(Constants.ErrReadDef);
                return;
            }
            Dev_4019_Class Dev4019 = LastDevTab.Tag as Dev_4019_Class;
            ClbRCompText.Text = "Идёт калибровка...";
            ClbRCompText.Refresh();
            String ErrStr = Dev4019.GoClbRComp();
            ClbRCompText.Text = ErrStr;
            if (this.ExchangeThread(new ThreadStart(this.Read4019ChannalsTab)))
            {
                this.ReFresh4019ChannalGridTab();
            }
            ClbRCompText.Text = ErrStr;
            MessageBox.Show(ErrStr, Constants.WarningCaption, MessageBoxButtons.OK);
            AddLogMsg(ErrStr);
        }
        #endregion

        #region 4019 Редактирование вкладки идентификации
        /// <summary>
        /// Writes the serial number and date from the identification tab. The debug-level code is
        /// written first, and the two writes are attempted only if that step returns an empty
        /// string.
        /// </summary>
        private void OTK4019Write_Click(object sender, EventArgs e)
        {
            if (LastDevTab == null)
            {
                this.AddLogMsg(Constants.ErrReadDef);
                return;
            }
            Dev_4019_Class Dev4019 = LastDevTab.Tag as Dev_4019_Class;
            String ErrStr1 = "", ErrStr2 = "";
            // If this call fails, the serial number and date are not written and the
            // identification tab is not reread. ErrStr1 and ErrStr2 stay empty, so only ErrStr
            // drives the failure message.
            String ErrStr = Dev4019.WriteSHAcode(Dev4019.psvd_Debug_lvl, Constants.psvd_Debug);
            if (ErrStr != "")
            {
                AddLogMsg(ErrStr);
            }
            else
            {
                // The serial number and date are written one after the other. A failure in the
                // first does not stop the second, and each failure is logged separately.
                ErrStr1 = Dev4019.SNWrite((Int32)SN4019Edit.Value);
                if (ErrStr1 != "")
                {
                    AddLogMsg(ErrStr1);
                }
                ErrStr2 = Dev4019.DATEWrite(Date4019Edit.Value);
                if (ErrStr2 != "")
                {
                    AddLogMsg(ErrStr2);
                }
                // The identification data is reread after the writes even when one of them failed,
                // so the tab shows what the device now holds.
                if (this.ExchangeThread(new ThreadStart(this.Read4019ExchangeTab)))
                {
                    this.ReFresh4019IdentifyTab();
                }
            }
            // Any non-empty result shows the generic ErrWriteParam message; the detailed texts are
            // only in the log. OkWrite is shown only when all three steps succeeded.
            if (ErrStr != "" || ErrStr2 != "" || ErrStr1 != "")
            {
                MessageBox.Show(Constants.ErrWriteParam, Constants.WarningCaption, MessageBoxButtons.OK);
                return;
            }
            MessageBox.Show(Constants.OkWrite, Constants.OkCaption, MessageBoxButtons.OK);
        }
        #endregion

        #region 4019 Редактирование вкладки проведения операций
        /// <summary>
        /// Tells the device to make a copy of its coefficients. Unlike the calibration buttons,
        /// there is no confirmation step and the channel tab is not reread.
        /// </summary>
        private void SaveCLB4019Btn_Click(object sender, EventArgs e)
        {
            if (LastDevTab == null)
            {
                this.AddLogMsg(Constants.ErrReadDef);
                return;
            }
            Dev_4019_Class Dev4019 = LastDevTab.Tag as Dev_4019_Class;
            SaveClb4019text.Text = "Идёт процесс создания копии коэффициентов...";
            SaveClb4019text.Refresh();
            String ErrStr = Dev4019.GoSAVE_CLB();
            SaveClb4019text.Text = ErrStr;
            MessageBox.Show(ErrStr, Constants.WarningCaption, MessageBoxButtons.OK);
            AddLogMsg(ErrStr);
        }

        /// <summary>
        /// Runs parameter initialisation without asking first. The returned text becomes the label
        /// text and is shown and logged; no tab is reread.
        /// </summary>
        private void Init4019Btn_Click(object sender, EventArgs e)
        {
            if (LastDevTab == null)
            {
                this.AddLogMsg(Constants.ErrReadDef);
                return;
            }
            Dev_4019_Class Dev4019 = LastDevTab.Tag as Dev_4019_Class;
            Init4019text.Text = "Идёт процесс инициализации параметров...";
            Init4019text.Refresh();
            String ErrStr = Dev4019.GoINIT_ALL();
            Init4019text.Text = ErrStr;
            MessageBox.Show(ErrStr, Constants.WarningCaption, MessageBoxButtons.OK);
            AddLogMsg(ErrStr);
        }

        /// <summary>
        /// Sends the blink command and shows the returned text. Unlike the other commands, the
        /// result is not added to the log.
        /// </summary>
        private void BLINK_Click(object sender, EventArgs e)
        {
            if (LastDevTab == null)
            {
                this.AddLogMsg(Constants.ErrReadDef);
                return;
            }
            Dev_4019_Class Dev4019 = LastDevTab.Tag as Dev_4019_Class;
            String ErrStr = Dev4019.GoBLINK();
            MessageBox.Show(ErrStr, Constants.WarningCaption, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Resets the device after confirmation with MsgReset. The result is shown and logged, and
        /// nothing is reread.
        /// </summary>
        private void RESET_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Constants.MsgReset, Constants.WarningCaption, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            if (LastDevTab == null)
            {
                this.AddLogMsg(Constants.ErrReadDef);
                return;
            }
            Dev_4019_Class Dev4019 = LastDevTab.Tag as Dev_4019_Class;
            String ErrStr = Dev4019.GoRESET();
            MessageBox.Show(ErrStr, Constants.WarningCaption, MessageBoxButtons.OK);
            AddLogMsg(ErrStr);
        }

        /// <summary>
        /// Sends the latch command without asking. It then rereads the channel tab, redrawing the
        /// grid only if the reread succeeds, before reporting the command's result.
        /// </summary>
        private void LATCH_Click(object sender, EventArgs e)
        {
            if (LastDevTab == null)
            {
                this.AddLogMsg(Constants.ErrReadDef);
                return;
            }
            Dev_4019_Class Dev4019 = LastDevTab.Tag as Dev_4019_Class;
            String ErrStr = Dev4019.GoLATCH();
            if (this.ExchangeThread(new ThreadStart(this.Read4019ChannalsTab)))
            {
                this.ReFresh4019ChannalGridTab();
            }
            MessageBox.Show(ErrStr, Constants.WarningCaption, MessageBoxButtons.OK);
            AddLogMsg(ErrStr);
        }

        /// <summary>
        /// Restores the device's default settings after confirmation with MsgDef. Progress is shown
        /// in CalText, and the channel tab is reread so the grid reflects the restored values
        /// before the result is reported.
        /// </summary>
        private void DEFAULT_SET_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Constants.MsgDef, Constants.WarningCaption, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            if (LastDevTab == null)
            {
                this.AddLogMsg(Constants.ErrReadDef);
                return;
            }
            Dev_4019_Class Dev4019 = LastDevTab.Tag as Dev_4019_Class;
            CalText.Text = "Идёт процесс восстановления параметров...";
            CalText.Refresh();
            String ErrStr = Dev4019.GoDEFAULT_SET();
            CalText.Text = ErrStr;
            if (this.ExchangeThread(new ThreadStart(this.Read4019ChannalsTab)))
            {
                this.ReFresh4019ChannalGridTab();
            }
            CalText.Text = ErrStr;
            MessageBox.Show(ErrStr, Constants.WarningCaption, MessageBoxButtons.OK);
            AddLogMsg(ErrStr);
        }
        #endregion
    }
}
