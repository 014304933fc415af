using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renderer
{
    /// <summary>
    /// Gives worker threads access to MainFrm's controls. When called off the UI thread, each
    /// method calls itself again through Invoke, so the repeated call takes the direct branch on
    /// the UI thread.
    /// </summary>
    class UIThreadInvoker 
    {
        MainFrm ftpForm;
        public UIThreadInvoker(MainFrm frm)
        {
            ftpForm = frm;
        }
        public int GetNumberOfTasksInQueue()
        {

            if (ftpForm.listView1.InvokeRequired)
            {
                int cnt = 0;
                // Invoke blocks until the delegate has run on the UI thread, so cnt already holds
                // the count when it is returned.
                ftpForm.listView1.Invoke((MethodInvoker)(() => cnt = this.GetNumberOfTasksInQueue()));
                return cnt;
            }
            else
                return ftpForm.listView1.Items.Count;
        }

        public string GetQueueTaskText(int i)
        {
            if (ftpForm.listView1.InvokeRequired)
            {

                string text = "";
                ftpForm.listView1.Invoke((MethodInvoker)(() => text = this.GetQueueTaskText(i)));
                return text;
            }
            else
                return ftpForm.listView1.Items[i].Text;
        }

        /// <summary>
        /// Returns the row's Tag as text. An out-of-range index, or a null Tag that makes ToString
        /// throw, yields "0".
        /// </summary>
        public string GetQueueTaskText1(int i)
        {
            try
            {
                if (ftpForm.listView1.InvokeRequired)
                {
                      string text = "";
                      ftpForm.listView1.Invoke((MethodInvoker)(() => text = this.GetQueueTaskText1(i)));
                      return text;
                }
                else
                    return ftpForm.listView1.Items[i].Tag.ToString();
            }
            catch (Exception e)
            {
                return "0";
            }
        }

        /// <summary>
        /// Returns "" when there is no selected item at index i or its Tag is null.
        /// </summary>
        public string GetSelectQueueTaskText(int i)
        {
            try
            {
                if (ftpForm.listView1.InvokeRequired)
                {
                    string text = "";
                    ftpForm.listView1.Invoke((MethodInvoker)(() => text = this.GetSelectQueueTaskText(i)));
                    return text;
                }
                else
                    return ftpForm.listView1.SelectedItems[i].Tag.ToString();
            }
            catch (Exception e)
            {
                return "";
            }
        }



        public string GetSelectQueueTaskText()
        {
            try
            {
                if (ftpForm.listView1.InvokeRequired)
                {
                    string text = "";
                    ftpForm.listView1.Invoke((MethodInvoker)(() => text = this.GetSelectQueueTaskText()));
                    return text;
                }
                else
                    return ftpForm.listView1.SelectedItems[0].Tag.ToString();
            }
            catch (Exception e)
            {
                return "";
            }
        }


        /// <summary>
        /// Index of the first selected row, or -1 when nothing is selected.
        /// </summary>
        public int GetSelectQueueTaskText1()
        {
            try
            {
                if (ftpForm.listView1.InvokeRequired)
                {
                    int text = -1;
                    ftpForm.listView1.Invoke((MethodInvoker)(() => text = this.GetSelectQueueTaskText1()));
                    return text;
                }
                else
                    return ftpForm.listView1.SelectedItems[0].Index;
            }
            catch (Exception e)
            {
                return -1;
            }
        }
        public void ClearlistView1( )
        {
            if (ftpForm.listView1.InvokeRequired)
            {
                ftpForm.listView1.Invoke((MethodInvoker)(() => this.ClearlistView1()));
            }
            else
            {
                ftpForm.listView1.Items.Clear();
            }
        }

        /// <summary>
        /// Sets the progress bar's Maximum to i. If the current Value is above the new Maximum,
        /// WinForms lowers Value to match. A negative i throws, and the exception is swallowed.
        /// </summary>
        public void SetQueueTaskText(int i)
        {
            try
            {
                if (ftpForm.progressBar1.InvokeRequired)
                {
                    ftpForm.progressBar1.Invoke((MethodInvoker)(() => this.SetQueueTaskText(i)));
                }
                else
                {
                    ftpForm.progressBar1.Maximum = i;
                }


            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// The thread check uses progressBar1, which lives on the same form thread as button5.
        /// </summary>
        public void ConvertButton5(bool check)
        {
            try
            {
                if (ftpForm.progressBar1.InvokeRequired)
                {
                    ftpForm.progressBar1.Invoke((MethodInvoker)(() => this.ConvertButton5(check)));
                }
                else
                {
                    ftpForm.button5.Enabled= check;
                }


            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// A Value outside Minimum..Maximum throws, and the catch then pins the bar to Maximum. For
        /// example, with Maximum 100, i = 120 shows a full bar.
        /// </summary>
        public void SetQueueTaskText1(int i)
        {
            try
            {
               
                    if (ftpForm.progressBar1.InvokeRequired)
                    {
                        ftpForm.progressBar1.Invoke((MethodInvoker)(() => this.SetQueueTaskText1(i)));
                    }
                    else
                    {
                        ftpForm.progressBar1.Value = i;
                    }
           
             }
            catch (Exception e)
            {
                if (ftpForm.progressBar1.InvokeRequired)
                {
                    ftpForm.progressBar1.Invoke((MethodInvoker)(() => { ftpForm.progressBar1.Value = ftpForm.progressBar1.Maximum; }));
                }
                else
                {
                    ftpForm.progressBar1.Value = ftpForm.progressBar1.Maximum;
                }
           }
        }
        /// <summary>
        /// Writes i to the log box. Exceptions are swallowed so logging never stops the calling
        /// work.
        /// </summary>
        public void SetQueueTaskText1(string i)
        {
            try
            {
                if (ftpForm.richTextBox1.InvokeRequired)
                {
                    ftpForm.progressBar1.Invoke((MethodInvoker)(() => { ftpForm.richTextBox1.Text = ftpForm.richTextBox1.Text + "\n" + i + "\n"; }));
                }
                else
                {
                    ftpForm.richTextBox1.Text = ftpForm.richTextBox1.Text + "\n" + i + "\n";
                }


            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// An out-of-range index is ignored.
        /// </summary>
        public void RemoveQueueTask(int i)
        {
            if (ftpForm.listView1.InvokeRequired)
            {
                ftpForm.listView1.Invoke((MethodInvoker)(() => this.RemoveQueueTask(i)));
            }
            else
            {
                try
                {
                    ftpForm.listView1.Items[i].Remove();
                }
                catch (Exception e)
                {
                }
            }

          
        }

        /// <summary>
        /// Writes text to column i of row itemno. Bad row or column indexes are ignored.
        /// </summary>
        public void setQueueTaskstatus(int itemno,int i, string text)
        {
            try
            {
                if (ftpForm.listView1.InvokeRequired)
                {
                    ftpForm.listView1.Invoke((MethodInvoker)(() => this.setQueueTaskstatus(itemno,i, text)));
                }
                else
                {
                    try
                    {
                        ftpForm.listView1.Items[itemno].SubItems[i].Text = text;
                    }
                    catch (Exception e)
                    {
                    }
                }
            }
            catch (Exception e)
            {
            }


        }
        /// <summary>
        /// Returns "" for a bad row or column index.
        /// </summary>
        public string GetQueueTaskstatus(int itemno, int i)
        {
            string text = "";
            if (ftpForm.listView1.InvokeRequired)
            {
                ftpForm.listView1.Invoke((MethodInvoker)(() => text = this.GetQueueTaskstatus(itemno, i)));
                return text;
            }
            else
            {
                try
                {
                    return ftpForm.listView1.Items[itemno].SubItems[i].Text;
                }
                catch (Exception e)
                {
                    return "";
                }
            }

        }

        /// <summary>
        /// Counts checked entries in checkedListBox1, not rows of listView1. Returns 0 on failure.
        /// </summary>
        public int GetSelectItemCount()
        {
            int text = 0;
            if (ftpForm.listView1.InvokeRequired)
            {
                ftpForm.listView1.Invoke((MethodInvoker)(() => text = this.GetSelectItemCount()));
                return text;
            }
            else
            {
                try
                {
                    return ftpForm.checkedListBox1.CheckedItems.Count;
                }
                catch (Exception e)
                {
                    return 0;
                }
            }

        }


        /// <summary>
        /// Text of the i-th checked entry, or "" if i is out of range.
        /// </summary>
        public string GetSelectItemstring(int i)
        {
            string text = "";
            if (ftpForm.listView1.InvokeRequired)
            {
                ftpForm.listView1.Invoke((MethodInvoker)(() => text = this.GetSelectItemstring(i)));
                return text;
            }
            else
            {
                try
                {
                    return ftpForm.checkedListBox1.CheckedItems[i].ToString();
                }
                catch (Exception e)
                {
                    return "";
                }
            }

        }

        void SetQueueTaskText1(int p, int currTask)
        {

        }

        void SetQueueTaskText(int p, int currTask)
        {

        }
        /// <summary>
        /// Writes a whole-number percentage into column 2 of row taskno. Example: p = 37, maximum
        /// 150 gives 24.67, shown as "24%".
        /// </summary>
        public void SetQueueTaskText1(int p, int taskno, int maximum_progress)
        {
            try
            {
                if (ftpForm.listView1.InvokeRequired)
                {
                    ftpForm.listView1.Invoke((MethodInvoker)(() => this.SetQueueTaskText1(p, taskno, maximum_progress)));
                }
                else
                {

                    // The float casts avoid integer division, which would give 0 for every p below
                    // maximum_progress.
                    float perc = (float)p / (float)maximum_progress;

                    perc = perc * 100;
              
                    // Zero or negative, above 100, or NaN/Infinity from maximum_progress 0 all
                    // fail this range and show "0".
                    if (perc > 0 && perc <= 100)
                        ftpForm.listView1.Items[taskno].SubItems[2].Text = ((int)perc).ToString() + "%";
                    else
                        ftpForm.listView1.Items[taskno].SubItems[2].Text = "0";

                }

            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Unlike the method above, any nonzero percentage is shown. Example: p = 300, maximum 200
        /// shows "150%".
        /// </summary>
        public void SetQueueTaskText12(int p, int taskno, int maximum_progress)
        {
            try
            {
                if (ftpForm.listView1.InvokeRequired)
                {
                    ftpForm.listView1.Invoke((MethodInvoker)(() => this.SetQueueTaskText12(p, taskno, maximum_progress)));
                }
                else
                {

                    float perc = (float)p / (float)maximum_progress;


                    perc = perc * 100;


                   

                    if (perc != 0)
                        ftpForm.listView1.Items[taskno].SubItems[2].Text = ((int)perc).ToString() + "%";
                    else
                        ftpForm.listView1.Items[taskno].SubItems[2].Text = "0";

                }

            }
            catch (Exception e)
            {
            }
        }

    } //End of Class
} //End of namespace
