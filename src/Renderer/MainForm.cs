/*
 * The constructor lists recorders through a disc master. Burn and Erase each pass their inputs to
 * one BackgroundWorker, whose DoWork is swapped to the chosen job. On the worker, IMAPI2 Update
 * handlers turn service progress into ReportProgress calls. ProgressChanged and RunWorkerCompleted
 * then update the bar, status text and buttons on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using IMAPI2.Interop;

namespace Renderer
{
    /// <summary>
    /// Burns a folder to disc as a data disc (ISO9660 + Joliet) through IMAPI2, or erases a
    /// rewritable disc, with the progress the service reports. The IMAPI2 objects are made on the
    /// worker thread that uses them.
    /// </summary>
    public class MainForm : Form
    {
        string folder;
        /// <summary>
        /// Device ids, kept in the same order as the names in recorderList, so SelectedIndex picks
        /// the matching id.
        /// </summary>
        List<string> recorders = new List<string>();
        ComboBox recorderList = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(100, 37), Size = new Size(300, 21) };
        TextBox volumeLabel = new TextBox { Location = new Point(100, 66), Size = new Size(300, 20), MaxLength = 16 };
        Button burn = new Button { Text = "Burn", Location = new Point(244, 95), Size = new Size(75, 25) };
        Button erase = new Button { Text = "Erase", Location = new Point(325, 95), Size = new Size(75, 25) };
        ProgressBar progress = new ProgressBar { Location = new Point(12, 128), Size = new Size(388, 18) };
        Label status = new Label { Location = new Point(12, 152), Size = new Size(388, 18) };
        /// <summary>
        /// One worker serves both jobs. WorkerReportsProgress must be true, or ReportProgress
        /// throws InvalidOperationException.
        /// </summary>
        BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };

        public MainForm(string folder)
        {
            this.folder = folder;
            Text = "Burn";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(412, 178);
            volumeLabel.Text = new DirectoryInfo(folder).Name;
            Controls.AddRange(new Control[] {
                new Label { Text = "Folder", Location = new Point(12, 12), AutoSize = true },
                new TextBox { Text = folder, ReadOnly = true, Location = new Point(100, 9), Size = new Size(300, 20) },
                new Label { Text = "Recorder", Location = new Point(12, 40), AutoSize = true }, recorderList,
                new Label { Text = "Volume label", Location = new Point(12, 69), AutoSize = true }, volumeLabel,
                burn, erase, progress, status });
            burn.Click += new EventHandler(burn_Click);
            erase.Click += new EventHandler(erase_Click);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

            MsftDiscMaster2 discMaster = new MsftDiscMaster2();
            for (int i = 0; i < discMaster.Count; i++)
            {
                MsftDiscRecorder2 recorder = Recorder(discMaster[i]);
                recorders.Add(discMaster[i]);
                recorderList.Items.Add(recorder.VendorId + " " + recorder.ProductId);
            }
            // Selecting index 0 keeps SelectedIndex valid whenever the buttons are enabled. With
            // no recorders both buttons stay disabled, so the click handlers never index with -1.
            if (recorders.Count > 0)
                recorderList.SelectedIndex = 0;
            else
            {
                status.Text = "No recorder found";
                burn.Enabled = erase.Enabled = false;
            }
        }

        MsftDiscRecorder2 Recorder(string id)
        {
            MsftDiscRecorder2 recorder = new MsftDiscRecorder2();
            recorder.InitializeDiscRecorder(id);
            return recorder;
        }

        private void burn_Click(object sender, EventArgs e)
        {
            // Burn gets the recorder id and the label as an object array, in that order, and
            // unpacks it by position.
            Start(new DoWorkEventHandler(Burn), new object[] { recorders[recorderList.SelectedIndex], volumeLabel.Text });
        }

        private void erase_Click(object sender, EventArgs e)
        {
            Start(new DoWorkEventHandler(Erase), recorders[recorderList.SelectedIndex]);
        }

        void Start(DoWorkEventHandler work, object argument)
        {
            // Disabling both buttons stops a second RunWorkerAsync while the worker is busy, which
            // would throw.
            burn.Enabled = erase.Enabled = false;
            progress.Value = 0;
            // A new delegate removes the old one because delegates for the same method on the same
            // instance compare equal. Clearing both leaves only the chosen job on DoWork, so a
            // burn after an erase does not run both.
            worker.DoWork -= new DoWorkEventHandler(Burn);
            worker.DoWork -= new DoWorkEventHandler(Erase);
            worker.DoWork += work;
            worker.RunWorkerAsync(argument);
        }

        private void Burn(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            MsftDiscRecorder2 recorder = Recorder((string)args[0]);
            MsftFileSystemImage image = new MsftFileSystemImage();
            // Defaults come from the recorder and its current disc first, so the file systems and
            // label set next override them.
            image.ChooseImageDefaults(recorder);
            image.FileSystemsToCreate = FsiFileSystems.FsiFileSystemISO9660 | FsiFileSystems.FsiFileSystemJoliet;
            image.VolumeName = (string)args[1];
            worker.ReportProgress(0, "Adding the folder");
            // Passing false adds the folder's contents at the image root, not the folder itself as
            // a subdirectory.
            image.Root.AddTree(folder, false);
            IStream stream = image.CreateResultImage().ImageStream;

            MsftDiscFormat2Data data = new MsftDiscFormat2Data();
            data.Recorder = recorder;
            data.ClientName = Application.ProductName;
            // An unsupported recorder or disc ends the job with a message as its result, not an
            // exception, before any Update handler is attached.
            if (!data.IsRecorderSupported(recorder) || !data.IsCurrentMediaSupported(recorder))
            {
                e.Result = "The disc in the recorder cannot be written";
                return;
            }
            // Write blocks until the disc is written and raises Update along the way; the handler
            // is removed afterwards.
            data.Update += new DiscFormat2Data_EventHandler(data_Update);
            data.Write(stream);
            data.Update -= new DiscFormat2Data_EventHandler(data_Update);
            e.Result = "Burn complete";
        }

        private void Erase(object sender, DoWorkEventArgs e)
        {
            MsftDiscFormat2Erase eraser = new MsftDiscFormat2Erase();
            eraser.Recorder = Recorder((string)e.Argument);
            eraser.ClientName = Application.ProductName;
            eraser.Update += new DiscFormat2Erase_EventHandler(erase_Update);
            eraser.EraseMedia();
            eraser.Update -= new DiscFormat2Erase_EventHandler(erase_Update);
            e.Result = "Erase complete";
        }

        /// <summary>
        /// Write progress: the sectors written since StartLba, of SectorCount.
        /// </summary>
        private void data_Update(object sender, object args)
        {
            IDiscFormat2DataEventArgs p = (IDiscFormat2DataEventArgs)args;
            // The product is computed as long so a large sector count cannot overflow int before
            // the division. For example, 500 of 1000 sectors from StartLba 0 gives 50. Zero
            // sectors reports 0 instead of dividing by zero.
            int percent = p.SectorCount > 0 ? (int)((long)(p.LastWrittenLba - p.StartLba) * 100 / p.SectorCount) : 0;
            worker.ReportProgress(percent, "Writing: " + percent + "%, " + p.RemainingTime + " s left");
        }

        /// <summary>
        /// Erase progress: elapsed of the estimated seconds, 30 of 120 being 25%.
        /// </summary>
        private void erase_Update(object sender, int elapsedSeconds, int estimatedTotalSeconds)
        {
            // Math.Min caps the value at 100 when the erase runs past its estimate: 150 of 120 s
            // gives 100, not 125. A zero estimate reports 0.
            int percent = estimatedTotalSeconds > 0 ? Math.Min(100, elapsedSeconds * 100 / estimatedTotalSeconds) : 0;
            worker.ReportProgress(percent, "Erasing: " + elapsedSeconds + " of " + estimatedTotalSeconds + " s");
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This runs on the UI thread, so the controls can be set here. UserState carries the
            // status text passed to ReportProgress.
            progress.Value = e.ProgressPercentage;
            status.Text = (string)e.UserState;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception from either job shows its message; otherwise the job's e.Result string
            // is shown. The buttons are re-enabled in both cases, ready for the next Start.
            status.Text = e.Error != null ? e.Error.Message : (string)e.Result;
            burn.Enabled = erase.Enabled = true;
        }
    }
}
