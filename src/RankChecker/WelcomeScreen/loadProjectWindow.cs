/*
 * Shows the projects saved as XML files in the Rankerizer\Projects folder under the user's
 * application data and lets the user open one in the main form or delete its file. On load, each
 * file is deserialized, and every named project is added both to listOfAllProjects and as a list
 * row in the same order, so loadBTN_Click can use a row index as a list index. Loading saves the
 * currently open project first, then swaps main.project, fills in its countries and puts a new
 * dashboard in the main panel. Deleting removes the file, then the matching row and list entry
 * together. The mouse handlers swap button bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using RankChecker.Misc;

namespace RankChecker.WelcomeScreen
{
    public partial class loadProjectWindow : Form
    {
        /// <summary>
        /// Keeps the main form for loading and deleting, and gives each button its resting bitmap
        /// through BitmapRegion; the mouse enter and leave handlers below switch between the hover
        /// and resting bitmaps.
        /// </summary>
        public loadProjectWindow(MainForm m)
        {
            // Must run first, because the button fields are created here before they are passed to
            // BitmapRegion.
            InitializeComponent();
            main = m;
            BitmapRegion.CreateControlRegion(loadBTN, Properties.Resources.button_start_cancel);
            BitmapRegion.CreateControlRegion(cancelBTN, Properties.Resources.button_start_cancel);
            BitmapRegion.CreateControlRegion(deleteBTN, Properties.Resources.button_start_cancel);
            BitmapRegion.CreateControlRegion(closeBTN, Properties.Resources.close_24x24);
        }

        /// <summary>
        /// Both the close and the cancel buttons are wired to this handler. It sets Cancel so that
        /// the caller of ShowDialog gets Cancel back.
        /// </summary>
        private void closeBTN_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        /// <summary>
        /// Stays parallel to listView.Items: entry i is the project shown in row i.
        /// </summary>
        List<RankChecker.Projects.Project> listOfAllProjects = new List<Projects.Project>();

        /// <summary>
        /// If the Projects folder does not exist, files stays null and the dialog opens with an
        /// empty list.
        /// </summary>
        private void loadProjectWindow_Load(object sender, EventArgs e)
        {
            string[] files = null;
            string appFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Rankerizer\\";
            if (System.IO.Directory.Exists(appFolderPath + "\\Projects\\"))
            {
                files = System.IO.Directory.GetFiles(appFolderPath + "\\Projects\\", "*.xml");
            }
            listView.Items.Clear();
            if (files != null)
            {
                foreach (String file in files)
                {
                    // Each file has its own try, so a file that fails to read shows its error and
                    // the remaining files still load.
                    try
                    {
                        Serial.SerialProject sp = new Serial.SerialProject();
                        sp.doDeserial(file);
                        // A file with no project or an empty ProjectName is skipped and gets
                        // neither a row nor a list entry, which keeps the row and list indices
                        // aligned.
                        if (sp.Project != null && !String.IsNullOrEmpty(sp.Project.ProjectName))
                        {
                            listOfAllProjects.Add(sp.Project);
                            ListViewItem it = new ListViewItem(sp.Project.ProjectName);
                            // deleteBTN_Click compares this text with DateCreated.ToString() to
                            // tell apart projects that share a name.
                            it.SubItems.Add(sp.Project.DateCreated.ToString());
                            listView.Items.Add(it);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message+Environment.NewLine+ex.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// With no row selected, only an information box is shown. Otherwise the open project is
        /// saved, and then the selected project replaces it.
        /// </summary>
        private void loadBTN_Click(object sender, EventArgs e)
        {
            if (listView.SelectedIndices.Count == 0)
            {
                MessageBox.Show("You have to select one project before load!!",
                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                try
                {
                    /* we save current project if there is any */
                    if (String.IsNullOrEmpty(main.project.Domain) || String.IsNullOrEmpty(main.project.UniqueID))
                    {
                        // we don't save project

                    }
                    else
                    {
                        // Runs before main.project is reassigned, while it still refers to the
                        // open project. A project missing Domain or UniqueID is not saved.
                        // A failed save, which the serializer shows, keeps the open project.
                        Serial.Serializer serializer = new Serial.Serializer(main);
                        if (!serializer.doSerialization(true, false, false))
                        {
                            return;
                        }
                    }

                    // The row index is used directly on listOfAllProjects, which depends on the
                    // load and delete code keeping both in the same order.
                    main.project = listOfAllProjects[listView.SelectedIndices[0]];
                    // A project saved without a country takes the general default, so the Code
                    // comparisons below have an object to read.
                    if (main.project.GoogleCountry == null)
                    {
                        main.project.GoogleCountry = main.generalSettings.GoogleCountry;
                    }
                    if (main.project.YahooCountry == null)
                    {
                        main.project.YahooCountry = main.generalSettings.YahooCountry;
                    }
                    if (main.project.BingCountry == null)
                    {
                        main.project.BingCountry = main.generalSettings.BingCountry;
                    }
                    // look for good object, if when we remove files or something like this then
                    // we change the county with some othres to not get any errors while saving
                    for (int i = 0; i < main.countryList.Count; i++)
                    {
                        // Replaces each engine's country with the countryList entry that has the
                        // same Code, so the project points at the shared instance. For example, a
                        // Google country whose Code equals countryList[2].Code becomes
                        // countryList[2]. With no match, the deserialized object stays.
                        if (main.countryList[i].Code == main.project.GoogleCountry.Code)
                        {
                            main.project.GoogleCountry = main.countryList[i];
                        }
                        if (main.countryList[i].Code == main.project.YahooCountry.Code)
                        {
                            main.project.YahooCountry = main.countryList[i];
                        }
                        if (main.countryList[i].Code == main.project.BingCountry.Code)
                        {
                            main.project.BingCountry = main.countryList[i];
                        }
                    }
                    // The old panel contents are removed before the dashboard for the newly
                    // assigned project is created from main.
                    main.mainPanel.Controls.Clear();
                    main.mainPanel.Controls.Add(new Dashboard.dashboard(main)); //Initialize the User control and add it to the form
                    // The dialog closes only after the switch succeeds. On an exception it stays
                    // open with the error shown. Mono enables the main window again only when the
                    // modal loop ends through DialogResult, as the close button's does, not when
                    // the dialog is disposed inside it.
                    this.DialogResult = DialogResult.OK;
                    this.Dispose();
                }
                catch (Exception ex)
                {
                    // Any failure here, including one in the country loop or the dashboard, leaves
                    // the dialog open. main.project may already have been replaced by then.
                    MessageBox.Show(ex.Message+Environment.NewLine+ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Hover state for the load button. The resting bitmap comes back in loadBTN_MouseLeave.
        /// </summary>
        private void loadBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.loadBTN, Properties.Resources.button_start_cancel_hover);
        }

        private void loadBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.loadBTN, Properties.Resources.button_start_cancel);
        }

        /// <summary>
        /// Cancel uses the same two bitmaps as load.
        /// </summary>
        private void cancelBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.cancelBTN, Properties.Resources.button_start_cancel_hover);
        }

        private void cancelBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.cancelBTN, Properties.Resources.button_start_cancel);
        }

        /// <summary>
        /// The close button has its own 24x24 hover bitmap.
        /// </summary>
        private void closeBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.closeBTN, Properties.Resources.close_hover_24x24);
        }

        private void closeBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.closeBTN, Properties.Resources.close_24x24);
        }

        /// <summary>
        /// Delete uses the same two bitmaps as load.
        /// </summary>
        private void deleteBTN_MouseEnter(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.deleteBTN, Properties.Resources.button_start_cancel_hover);
        }

        private void deleteBTN_MouseLeave(object sender, EventArgs e)
        {
            BitmapRegion.CreateControlRegion(this.deleteBTN, Properties.Resources.button_start_cancel);
        }

        /// <summary>
        /// Deletes the file of each selected project after one confirmation. A row is matched to a
        /// project by name and date text, and the file name is ProjectName + "-+-" + UniqueID +
        /// ".xml".
        /// </summary>
        private void deleteBTN_Click(object sender, EventArgs e)
        {
            string appFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                        + "\\Rankerizer\\";
            // With nothing selected, the click does nothing and shows no message.
            if (listView.SelectedItems.Count > 0)
            {
                // Gives "project" or "projects" for the confirmation text and, capitalised, for
                // the caption.
                string listEntry = "project";
                if (listView.SelectedItems.Count > 1)
                    listEntry = "projects";
                //We check to see if the user wants to delete
                if (MessageBox.Show("Do you really want to delete selected " + listEntry + "?", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Removals are collected here and applied after the loops, because removing
                    // from listView.Items or listOfAllProjects while enumerating SelectedItems and
                    // listOfAllProjects would break those enumerations.
                    List<ListViewItem> removedItems = new List<ListViewItem>();
                    List<RankChecker.Projects.Project> removedProjects = new List<RankChecker.Projects.Project>();
                    foreach (ListViewItem it in listView.SelectedItems)
                    {
                        foreach (RankChecker.Projects.Project project in listOfAllProjects)
                        {
                            if (it.Text.CompareTo(project.ProjectName) == 0) // check project name
                            {
                                // The date check picks the right project when two projects share a
                                // name, provided their DateCreated strings differ.
                                if (it.SubItems[1].Text.CompareTo(project.DateCreated.ToString()) == 0  // date created
                                    && System.IO.Directory.Exists(appFolderPath)
                                    && System.IO.Directory.Exists(appFolderPath + "/Projects"))
                                {
                                    // If the file is no longer there, nothing is deleted and the
                                    // row stays.
                                    if (File.Exists(appFolderPath + "/Projects/" + project.ProjectName + "-+-" + project.UniqueID + ".xml"))
                                    {
                                        try
                                        {
                                            // The project that is open in the main form, matched
                                            // by UniqueID and ProjectName, cannot be deleted.
                                            if (main.project != null
                                                    && !String.IsNullOrEmpty(main.project.UniqueID)
                                                    && !String.IsNullOrEmpty(main.project.ProjectName)
                                                    && main.project.UniqueID.CompareTo(project.UniqueID) == 0
                                                    && main.project.ProjectName.CompareTo(project.ProjectName) == 0)
                                            {
                                                // this project is still in use for example I can cancel it by Rank process - so we don't want to delte it
                                                MessageBox.Show("You cannot delete this project because it is currently open.\n"
                                                    + " First, close the project by clicking File >> Close Project.", "Warning",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                // Leaves the whole handler, so the collected
                                                // removals below are not applied on this click.
                                                return;
                                            }
                                            // The row goes only once its file is deleted.
                                            File.Delete(appFolderPath + "/Projects/"
                                                + project.ProjectName + "-+-" + project.UniqueID + ".xml");
                                            removedItems.Add(it);
                                            removedProjects.Add(project);
                                            // One confirmation is shown for each deleted file. The
                                            // Replace call turns the caption into "Project
                                            // deleted" or "Projects deleted".
                                            MessageBox.Show("Project has been removed.", listEntry.Replace('p', 'P') + " deleted",
                                                    MessageBoxButtons.OK);
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failed File.Delete leaves the row and the project
                                            // in place, so they still match the file on disk.
                                            MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Removes rows and projects in the same pass to keep listOfAllProjects aligned
                    // with the rows that loadBTN_Click indexes.
                    try
                    {
                        // we remove all items
                        foreach (ListViewItem item in removedItems)
                        {
                            listView.Items.Remove(item);
                        }
                        foreach (RankChecker.Projects.Project removedProject in removedProjects)
                        {
                            listOfAllProjects.Remove(removedProject);
                        }
                    }
                    catch
                    { }
                }
            }

        }
    }
}
