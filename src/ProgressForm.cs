/*
 * Runs a one-shot connection check with a radio over the serial port. The button checks the
 * license and port setting, then starts the background worker. DoWork opens the link, sends a
 * hello, waits for a one-byte greeting reply and reports the outcome as a message.
 * RunWorkerCompleted then reads the link that DoWork stored and restores the button and progress
 * bar.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

public partial class ProgressForm : Form
{
    /// <summary>
    /// Set through the out argument in DoWork, so each run that returns normally from
    /// OpenSerialPort replaces the previous run's link.
    /// </summary>
    private IRadioLink link;

    public ProgressForm()
    {
        InitializeComponent();
    }

    private void WaitForSelfTestForm_Load(object sender, EventArgs e)
    {
        this.Text = DeviceFinder.GetText(1822);
        this.buttonCheck.Text = DeviceFinder.GetText(1822);
    }

    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Starts as failure, so every early return, failed check or caught exception leaves it
        // false.
        e.Result = false;
        try
        {
            if (CodeplugProtocol.OpenSerialPort(out this.link))
            {
                if (LicenseValidator.CheckFormAccess(this, this.link) && CodeplugProtocol.SendAsciiHello(this.link))
                {
                    int failureCount = 0;
                    byte[] recv;
                    // If Receive fails six times in a row, with a one-second sleep after each of
                    // the first five, the check gives up with message 5445.
                    while (!this.link.Receive(out recv, 0, false))
                    {
                        failureCount++;
                        if (failureCount > 5)
                        {
                            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5445));
                            return;
                        }
                        Thread.Sleep(1000);
                    }
                    // A reply of any length other than one byte gets the same message 5445 as no
                    // reply.
                    if (recv.Length == 1)
                    {
                        if (recv[0] == FieldTags.GreetingReply())
                        {
                            e.Result = true;
                            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5455));
                        }
                        else
                        {
                            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5679));
                        }
                    }
                    else
                    {
                        ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5445));
                    }
                }
            }
            else
            {
                ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5659));
            }
        }
        catch
        {
            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5673), DeviceFinder.GetText(5674));
        }
    }

    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
    }

    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        this.buttonCheck.Enabled = true;
        this.progressBar.Style = ProgressBarStyle.Blocks;
        // Closes the link that DoWork opened; there is none when the port could not be set up.
        if (this.link != null && this.link.Open())
        {
            this.link.IsReady();
        }
    }

    private void buttonCheck_Click(object sender, EventArgs e)
    {
        if (LicenseValidator.CheckLicense())
        {
            if (CodeplugProtocol.IsPortNameSet())
            {
                // Checking IsBusy stops a second run from starting while one is in progress, since
                // RunWorkerAsync throws on a busy worker.
                if (this.backgroundWorker != null && this.backgroundWorker.IsBusy == false)
                {
                    this.buttonCheck.Enabled = false;
                    this.progressBar.Style = ProgressBarStyle.Marquee;
                    this.backgroundWorker.RunWorkerAsync();
                }
            }
            else
            {
                ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5659));
            }
        }
        else
        {
            ErrorReporter.ShowMessage(this, DeviceFinder.GetText(5662));
        }
    }
}
