/*
 * Lets the user activate the product either by email or by a license key, typed into the same text
 * box, with the mode chosen from a drop-down. The Activate handler passes the input to LoggerUtil,
 * maps the returned status string to a message, and restarts the application when the status is
 * "0". The drop-down handler rewrites the instructions, shows or hides the Get Key button and
 * shifts two buttons. Get Key fills the text box with a partial key for use online. Closing the
 * dialog exits the application, while Switch to Trial hides it and shows the parent form set
 * through SetReferenceOfParent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using KahlownUtility;

namespace Kahlown
{
    public partial class ActivateProduct : Form
    {
        /// <summary>
        /// Shared by every handler for email validation, server activation, partial key generation
        /// and logging.
        /// </summary>
        LoggerUtil LogUtil = new LoggerUtil();
        private Form frm = null;
        public ActivateProduct()
        {
            InitializeComponent();
            // Moving from no selection to index 0 raises SelectedIndexChanged, so the Email layout
            // runs once here. It moves btnSwitchToTrial from X=200 to 225 and btnActivate from 90
            // to 105.
            cmbKeyType.SelectedIndex = 0;
        }
        /// <summary>
        /// Write-only, and must be set before Switch to Trial is clicked, because
        /// btnSwitchToTrial_Click calls frm.Show without checking it.
        /// </summary>
        public Form SetReferenceOfParent { set { frm = value; } }       
        
        private void btnActivate_Click(object sender, EventArgs e)
        {
            try
            {
                string status = string.Empty;
                // Whitespace-only input counts as empty, but the untrimmed text is what gets
                // validated and sent.
                if (txtEmail.Text.Trim() == string.Empty)
                    MessageBox.Show("Please enter email or license key.", "Kahlown", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    if (cmbKeyType.SelectedItem.ToString() == "Email")
                    {
                        if (LogUtil.isEmail(txtEmail.Text))
                        {
                            lblMsg.Text = "Kahlown is contacting server, Please wait, This may take some time depending on internet speed.";
                            this.Cursor = Cursors.WaitCursor;
                            // Returns a status string. "0" restarts, "1" to "3" each pick a
                            // specific message, and anything else is reported as a connection
                            // problem.
                            status = LogUtil.ActivateProduct(txtEmail.Text);
                            if (status.Equals("0"))
                            {
                                Application.Restart();
                            }
                            else if (status.Equals("1"))
                                MessageBox.Show("This email is not registered, Please provide the email that you used to buy Kahlown.", "Kahlown", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else if (status.Equals("2"))
                                MessageBox.Show("Licens associated with this email has already been activated.", "Kahlown", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else if (status.Equals("3"))
                                MessageBox.Show("All licenses for this email address has already been activated.", "Kahlown", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show("There was a problem while connecting to server, Please make sure you are connected to the internet.", "Kahlown", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Reached for every status that did not restart, undoing the wait
                            // cursor and progress text set before the call.
                            this.Cursor = Cursors.Default;
                            lblMsg.Text = string.Empty;
                        }
                        else
                            MessageBox.Show("Please enter a valid email address.", "Kahlown", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    }
                    else
                    {
                        // Takes the same status codes as the email path, but an unknown status is
                        // reported as an invalid key, and no wait cursor or progress text is
                        // shown.
                        status = LogUtil.ActivateProductByLicenseKey(txtEmail.Text);
                        if (status.Equals("0"))
                        {
                            Application.Restart();
                        }
                        else if (status.Equals("1"))
                            MessageBox.Show("This email is not registered, Please provide the email that you used to buy Kahlown.", "Kahlown", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else if (status.Equals("2"))
                            MessageBox.Show("Licens associated with this email has already been activated.", "Kahlown", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else if (status.Equals("3"))
                            MessageBox.Show("All licenses for this email address has already been activated.", "Kahlown", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            MessageBox.Show("License key is not valid, Please enter valid key or contact CalveLio.", "Kahlown", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }            
            }
            catch(Exception ex)
            {
                // Any exception from either activation call lands here, and its message is logged
                // before the general connection advice is shown.
                LogUtil.LogException(ex.Message);
                MessageBox.Show("Kahlown is not able to connect to licensing server, Please make sure you are connected to internet and Kahlown is not being blocked by Firewall or Anti Virus software. If you still have trouble activating then visit contact us page on our website.", "Kahlown", MessageBoxButtons.OK, MessageBoxIcon.Error);
                lblMsg.Visible = false;
            }
        }

        private void ActivateProduct_FormClosed(object sender, FormClosedEventArgs e)
        {
            KahlownUtility.LoggerUtil.VILogException("Kahlown Terminated");
            // Closing the dialog ends the whole application, so closing it cannot be used to
            // return to the trial.
            Application.Exit();
        }

        private void btnSwitchToTrial_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, because closing would raise FormClosed and exit the
            // application.
            this.Hide();
            frm.Show();
            frm.ShowInTaskbar = true;            
        }

        private void cmbKeyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer supplies only "Email" and "License Key", so anything but "Email" takes
            // the key layout.
            if (cmbKeyType.SelectedItem.ToString() == "Email")
            {
                lblMessage.Text = "Please enter email address that you used to download the product. Please make sure that you are connected to internet before you hit Activate.";

                btnGetPartialKey.Visible = false;
                // Offsets are relative to the current position, so the +25 and +15 here must match
                // the -25 and -15 below, or the buttons drift on each toggle.
                btnSwitchToTrial.Location = new Point(btnSwitchToTrial.Location.X + 25, btnSwitchToTrial.Location.Y);
                btnActivate.Location = new Point(btnActivate.Location.X + 15, btnActivate.Location.Y);
                lblMsg.Text = string.Empty;
            }
            else
            {
                lblMessage.Text = "Please enter license key that you created at calvelio.com using the email and key from this computer. Click on get key to create new key and use that on calvelio.com to get license key for this computer, if you don't already have one.";
                btnGetPartialKey.Visible = true;
                btnSwitchToTrial.Location = new Point(btnSwitchToTrial.Location.X - 25, btnSwitchToTrial.Location.Y);
                btnActivate.Location = new Point(btnActivate.Location.X - 15, btnActivate.Location.Y);
                lblMsg.Text = string.Empty;
            }
        }

        private void btnGetPartialKey_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Overwrites whatever the user typed. An empty or whitespace result is treated as a
            // failure to create a key.
            txtEmail.Text = LogUtil.GetPartialKey();
            if(txtEmail.Text.Trim() == string.Empty)
                MessageBox.Show("Kahlown is not able to generate key, Please log in as administrator or make sure you have administrative rights on this computer to generate key.", "Kahlown", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                lblMsg.Text = "Please copy key from text box and use it at http://www.calvelio.com/generate-license-key.aspx to get license key to activate Kahlown.";
            }
            this.Cursor = Cursors.Default;
        }
    }
}
