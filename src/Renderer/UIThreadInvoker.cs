/*
 * Lets worker threads read and change the controls of a MainFrm without touching them off the UI
 * thread. Each non-empty method checks InvokeRequired on a control. If it is true, the method runs
 * its work through Control.Invoke, mostly by calling itself again there; Invoke blocks until the
 * UI thread has finished, so a value the lambda writes into a local is set by the time the method
 * returns it. On the UI thread the method reads or writes the control directly. Many methods catch
 * exceptions and turn them into fixed results instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Renderer
{
    class UIThreadInvoker 
    {
        /// <summary>
        /// The form whose listView1, progressBar1, button5, richTextBox1 and checkedListBox1 the
        /// methods use; it is set once, in the constructor.
        /// </summary>
        MainFrm frm;
        public UIThreadInvoker(MainFrm frm)
        {
            this.frm = frm;
        }
        /// <summary>
        /// There is no try block here, so a failure in Invoke or in reading the count propagates to
        /// the caller.
        /// </summary>
        public int GetNumberOfTasksInQueue()
        {

            if (frm.listView1.InvokeRequired)
            {
                int cnt = 0;
                // The lambda captures cnt; Invoke returns only after the UI thread has run it, so
                // cnt holds the count when it is returned.
                frm.listView1.Invoke((MethodInvoker)(() => cnt = this.GetNumberOfTasksInQueue()));
                return cnt;
            }
            else
                return frm.listView1.Items.Count;
        }

        public string GetQueueTaskText(int i)
        {
            if (frm.listView1.InvokeRequired)
            {

                string text = "";
                frm.listView1.Invoke((MethodInvoker)(() => text = this.GetQueueTaskText(i)));
                return text;
            }
            else
                return frm.listView1.Items[i].Text;
        }

        /// <summary>
        /// Returns the item's Tag as a string. On any exception, such as an index outside
        /// 0..Count-1 or a null Tag, it returns "0".
        /// </summary>
        public string GetQueueTaskPath(int i)
        {
            try
            {
                if (frm.listView1.InvokeRequired)
                {
                      string text = "";
                      frm.listView1.Invoke((MethodInvoker)(() => text = this.GetQueueTaskPath(i)));
                      return text;
                }
                else
                    return frm.listView1.Items[i].Tag.ToString();
            }
            catch (Exception e)
            {
                return "0";
            }
        }

        /// <summary>
        /// i indexes the selection, not the whole list: with items 2 and 5 selected, i = 1 reads
        /// item 5's Tag. It returns "" when i is past the end of the selection.
        /// </summary>
        public string GetSelectQueueTaskPath(int i)
        {
            try
            {
                if (frm.listView1.InvokeRequired)
                {
                    string text = "";
                    frm.listView1.Invoke((MethodInvoker)(() => text = this.GetSelectQueueTaskPath(i)));
                    return text;
                }
                else
                    return frm.listView1.SelectedItems[i].Tag.ToString();
            }
            catch (Exception e)
            {
                return "";
            }
        }



        /// <summary>
        /// Reads the first selected item; with nothing selected, SelectedItems[0] throws and the
        /// method returns "".
        /// </summary>
        public string GetSelectQueueTaskPath()
        {
            try
            {
                if (frm.listView1.InvokeRequired)
                {
                    string text = "";
                    frm.listView1.Invoke((MethodInvoker)(() => text = this.GetSelectQueueTaskPath()));
                    return text;
                }
                else
                    return frm.listView1.SelectedItems[0].Tag.ToString();
            }
            catch (Exception e)
            {
                return "";
            }
        }


        /// <summary>
        /// Gives the first selected item's position in Items, or -1 when nothing is selected or the
        /// read fails.
        /// </summary>
        public int GetSelectQueueTaskIndex()
        {
            try
            {
                if (frm.listView1.InvokeRequired)
                {
                    int index = -1;
                    frm.listView1.Invoke((MethodInvoker)(() => index = this.GetSelectQueueTaskIndex()));
                    return index;
                }
                else
                    return frm.listView1.SelectedItems[0].Index;
            }
            catch (Exception e)
            {
                return -1;
            }
        }
        /// <summary>
        /// Not wrapped in try, so errors reach the caller.
        /// </summary>
        public void ClearlistView1( )
        {
            if (frm.listView1.InvokeRequired)
            {
                frm.listView1.Invoke((MethodInvoker)(() => this.ClearlistView1()));
            }
            else
            {
                frm.listView1.Items.Clear();
            }
        }

        /// <summary>
        /// Errors are swallowed, so a maximum the bar rejects leaves it unchanged.
        /// </summary>
        public void SetProgressMaximum(int i)
        {
            try
            {
                if (frm.progressBar1.InvokeRequired)
                {
                    frm.progressBar1.Invoke((MethodInvoker)(() => this.SetProgressMaximum(i)));
                }
                else
                {
                    frm.progressBar1.Maximum = i;
                }


            }
            catch (Exception e)
            {
            }
        }

        public void ConvertButton5(bool check)
        {
            try
            {
                if (frm.progressBar1.InvokeRequired)
                {
                    frm.progressBar1.Invoke((MethodInvoker)(() => this.ConvertButton5(check)));
                }
                else
                {
                    frm.button5.Enabled= check;
                }


            }
            catch (Exception e)
            {
            }
        }

        public void SetProgressValue(int i)
        {
            try
            {
               
                    if (frm.progressBar1.InvokeRequired)
                    {
                        frm.progressBar1.Invoke((MethodInvoker)(() => this.SetProgressValue(i)));
                    }
                    else
                    {
                        frm.progressBar1.Value = i;
                    }
           
             }
            catch (Exception e)
            {
                // Assigning a Value outside Minimum..Maximum throws, and this branch then fills
                // the bar instead. With Minimum 0 and Maximum 100, both i = 150 and i = -5 end at
                // Value 100.
                if (frm.progressBar1.InvokeRequired)
                {
                    frm.progressBar1.Invoke((MethodInvoker)(() => { frm.progressBar1.Value = frm.progressBar1.Maximum; }));
                }
                else
                {
                    frm.progressBar1.Value = frm.progressBar1.Maximum;
                }
           }
        }
        /// <summary>
        /// Writes text to the log box. Exceptions are swallowed so logging never stops the calling
        /// work.
        /// </summary>
        public void AppendLog(string text)
        {
            try
            {
                if (frm.richTextBox1.InvokeRequired)
                {
                    frm.progressBar1.Invoke((MethodInvoker)(() => { frm.richTextBox1.Text = frm.richTextBox1.Text + "\n" + text + "\n"; }));
                }
                else
                {
                    frm.richTextBox1.Text = frm.richTextBox1.Text + "\n" + text + "\n";
                }


            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Only the UI-thread branch catches errors, so an out-of-range i is ignored, while a
        /// failing Invoke propagates.
        /// </summary>
        public void RemoveQueueTask(int i)
        {
            if (frm.listView1.InvokeRequired)
            {
                frm.listView1.Invoke((MethodInvoker)(() => this.RemoveQueueTask(i)));
            }
            else
            {
                try
                {
                    frm.listView1.Items[i].Remove();
                }
                catch (Exception e)
                {
                }
            }

          
        }

        /// <summary>
        /// Sets column i of row itemno. The inner try skips a missing row or column, and the outer
        /// try covers the Invoke call.
        /// </summary>
        public void setQueueTaskstatus(int itemno,int i, string text)
        {
            try
            {
                if (frm.listView1.InvokeRequired)
                {
                    frm.listView1.Invoke((MethodInvoker)(() => this.setQueueTaskstatus(itemno,i, text)));
                }
                else
                {
                    try
                    {
                        frm.listView1.Items[itemno].SubItems[i].Text = text;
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
        /// Returns "" for a missing row or column; exceptions from Invoke itself are not caught.
        /// </summary>
        public string GetQueueTaskstatus(int itemno, int i)
        {
            string text = "";
            if (frm.listView1.InvokeRequired)
            {
                frm.listView1.Invoke((MethodInvoker)(() => text = this.GetQueueTaskstatus(itemno, i)));
                return text;
            }
            else
            {
                try
                {
                    return frm.listView1.Items[itemno].SubItems[i].Text;
                }
                catch (Exception e)
                {
                    return "";
                }
            }

        }

        public int GetCheckedSegmentCount()
        {
            int count = 0;
            if (frm.listView1.InvokeRequired)
            {
                frm.listView1.Invoke((MethodInvoker)(() => count = this.GetCheckedSegmentCount()));
                return count;
            }
            else
            {
                try
                {
                    return frm.checkedListBox1.CheckedItems.Count;
                }
                catch (Exception e)
                {
                    return 0;
                }
            }

        }


        /// <summary>
        /// i indexes only the checked entries: with entries 0, 3 and 4 checked, i = 1 gives entry
        /// 3's text. An out-of-range i gives "".
        /// </summary>
        public string GetCheckedSegment(int i)
        {
            string text = "";
            if (frm.listView1.InvokeRequired)
            {
                frm.listView1.Invoke((MethodInvoker)(() => text = this.GetCheckedSegment(i)));
                return text;
            }
            else
            {
                try
                {
                    return frm.checkedListBox1.CheckedItems[i].ToString();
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
        public void SetTaskPercent(int p, int taskno, int maximum_progress)
        {
            try
            {
                if (frm.listView1.InvokeRequired)
                {
                    frm.listView1.Invoke((MethodInvoker)(() => this.SetTaskPercent(p, taskno, maximum_progress)));
                }
                else
                {

                    // Float division means that maximum_progress 0 yields Infinity or NaN instead
                    // of throwing.
                    float perc = (float)p / (float)maximum_progress;

                    perc = perc * 100;
              
                    // Only a result in (0, 100] is shown, truncated and written to column 2. For
                    // example, p = 37 with maximum_progress = 200 gives 18.5 and shows "18%",
                    // while p = 250 gives 125 and shows "0". Infinity and NaN both fail this test
                    // and also show "0".
                    if (perc > 0 && perc <= 100)
                        frm.listView1.Items[taskno].SubItems[2].Text = ((int)perc).ToString() + "%";
                    else
                        frm.listView1.Items[taskno].SubItems[2].Text = "0";

                }

            }
            catch (Exception e)
            {
            }
        }

        public void SetTaskPercentUncapped(int p, int taskno, int maximum_progress)
        {
            try
            {
                if (frm.listView1.InvokeRequired)
                {
                    frm.listView1.Invoke((MethodInvoker)(() => this.SetTaskPercentUncapped(p, taskno, maximum_progress)));
                }
                else
                {

                    float perc = (float)p / (float)maximum_progress;


                    perc = perc * 100;


                   

                    // Any nonzero result is shown, so values above 100 or below 0 appear as they
                    // are: with maximum_progress = 200, p = 250 shows "125%" and p = -10 shows
                    // "-5%". Only exactly 0 shows "0".
                    if (perc != 0)
                        frm.listView1.Items[taskno].SubItems[2].Text = ((int)perc).ToString() + "%";
                    else
                        frm.listView1.Items[taskno].SubItems[2].Text = "0";

                }

            }
            catch (Exception e)
            {
            }
        }

    } //End of Class
} //End of namespace
