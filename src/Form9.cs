/*
 * Searches a set of trace logs for lines about one entered animal ID on one picked day and lists
 * the matches. A button click copies the main trace file and its ten numbered rollovers (.1 to
 * .10) to TEMP-prefixed copies in the same folder. It then reads each copy in order and adds every
 * line that holds both the search text for the ID and the picked date to listBox1. Ten seconds
 * later a background thread deletes the copies, and a counter shared under one lock lets only the
 * newest search's thread do this. A separate handler limits how items in the checked list box can
 * be checked.
 */
using System;
using System.Windows.Forms;

namespace Modelling_Rule_Check
{
    public partial class Form9 : Form
    {
        // Each search takes the next number. Only the thread of the newest search deletes the
        // copies; the lock keeps its deletes from running while a new search starts.
        private readonly object copiesLock = new object();
        /// <summary>
        /// Read and written only while copiesLock is held: each click increments it, and each
        /// cleanup thread compares it with the value its own click took.
        /// </summary>
        private int searchNumber;

        /// <summary>
        /// InitializeComponent must run before any handler here uses textBox2, listBox1,
        /// dateTimePicker3 or the checked list box.
        /// </summary>
        public Form9()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This handler and the next two are empty, so raising their events changes nothing.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {
           
        }
      
        private void label13_Click(object sender, EventArgs e)
        {

        }

        private void checkedListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ItemCheck is raised before the item's state changes, so CheckedItems below still
        /// reflects the state before this click.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox _checkedListBox = (CheckedListBox)sender;

            // With zero or one item checked, the change goes through as requested, so a second
            // item can be checked. Example: A and B are checked and the user clicks C, so the
            // count is 2 and C stays unchecked; clicking A to uncheck it also leaves it unchecked.
            if (_checkedListBox.CheckedItems.Count > 1)
            {
                // Both branches set Unchecked, so once more than one item is checked, any click on
                // any item gives Unchecked whichever branch runs.
                if (_checkedListBox.GetItemChecked(e.Index))
                {// unchecking 
                    e.NewValue = CheckState.Unchecked;
                }
                else
                {// checking
                    e.NewValue = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Runs the search on the UI thread. Every file step before the cleanup thread starts is
        /// inside the try, so the first exception stops the rest and shows its message.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try {
                // Only null or empty text is rejected; text made only of spaces passes and becomes
                // part of the search text.
                if(String.IsNullOrEmpty(textBox2.Text)) {
                    MessageBox.Show("Please enter Animal ID.");
                }
                else {

                    int thisSearch;
                    // Each click takes the next number and captures it in thisSearch for its
                    // cleanup thread. While a cleanup thread holds the lock to delete, this
                    // increment waits until the deletes finish.
                    lock (copiesLock) thisSearch = ++searchNumber;
                    // Clearing happens before any copy, so if a copy or read fails, the list shows
                    // only lines added before the failure.
                    listBox1.Items.Clear();
                    // Each source path is paired with a destination of the same name plus a TEMP
                    // prefix. The search reads only the destinations.
                    string sourceFile = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\T4CServices.trace.txt";
                    string destinationFile = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt";

                    string sourceFileone = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\T4CServices.trace.txt.1";
                    string destinationFileone = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.1";

                    string sourceFiletwo = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\T4CServices.trace.txt.2";
                    string destinationFiletwo = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.2";


                    string sourceFilethree = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\T4CServices.trace.txt.3";
                    string destinationFilethree = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.3";

                    string sourceFileFour = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\T4CServices.trace.txt.4";
                    string destinationFileFour = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.4";

                    string sourceFileFive = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\T4CServices.trace.txt.5";
                    string destinationFileFive = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.5";

                    string sourceFileSix = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\T4CServices.trace.txt.6";
                    string destinationFileSix = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.6";


                    string sourceFileSeven = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\T4CServices.trace.txt.7";
                    string destinationFileSeven = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.7";


                    string sourceFileEight = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\T4CServices.trace.txt.8";
                    string destinationFileEight = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.8";


                    string sourceFileNine = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\T4CServices.trace.txt.9";
                    string destinationFileNine = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.9";

                    string sourceFileTen = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\T4CServices.trace.txt.10";
                    string destinationFileTen = @"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.10";

                    // File.Copy without the overwrite flag throws if the destination exists, so
                    // leftovers from an earlier search are removed first. File.Delete on a missing
                    // path does not throw, so deleting all eleven works when only some exist.
                    if (System.IO.File.Exists(destinationFile) == true || System.IO.File.Exists(destinationFileone) == true || System.IO.File.Exists(destinationFiletwo) == true || System.IO.File.Exists(destinationFilethree) == true || System.IO.File.Exists(destinationFileFour) == true || System.IO.File.Exists(destinationFileFive) == true || System.IO.File.Exists(destinationFileSix) == true || System.IO.File.Exists(destinationFileSeven) == true || System.IO.File.Exists(destinationFileEight) == true || System.IO.File.Exists(destinationFileNine) == true|| System.IO.File.Exists(destinationFileTen) == true)
                    {
                        System.IO.File.Delete(destinationFile);
                        System.IO.File.Delete(destinationFileone);
                        System.IO.File.Delete(destinationFiletwo);
                        System.IO.File.Delete(destinationFilethree);
                        System.IO.File.Delete(destinationFileFour);
                        System.IO.File.Delete(destinationFileFive);
                        System.IO.File.Delete(destinationFileSix);
                        System.IO.File.Delete(destinationFileSeven);
                        System.IO.File.Delete(destinationFileEight);
                        System.IO.File.Delete(destinationFileNine);
                        System.IO.File.Delete(destinationFileTen);
                    }


                    // Copies run from the main file through .10. If a source is missing, Copy
                    // throws, later copies and the search are skipped, and no cleanup thread is
                    // started for this click.
                    System.IO.File.Copy(sourceFile, destinationFile);
                    System.IO.File.Copy(sourceFileone, destinationFileone);
                    System.IO.File.Copy(sourceFiletwo, destinationFiletwo);
                    System.IO.File.Copy(sourceFilethree, destinationFilethree);
                    System.IO.File.Copy(sourceFileFour, destinationFileFour);
                    System.IO.File.Copy(sourceFileFive, destinationFileFive);
                    System.IO.File.Copy(sourceFileSix, destinationFileSix);
                    System.IO.File.Copy(sourceFileSeven, destinationFileSeven);
                    System.IO.File.Copy(sourceFileEight, destinationFileEight);
                    System.IO.File.Copy(sourceFileNine, destinationFileNine);
                    System.IO.File.Copy(sourceFileTen, destinationFileTen);

                    int counter = 0;
                    string line;
                    // All eleven readers are opened before any reading starts, so each copy must
                    // exist and be readable at this point.
                    System.IO.StreamReader sr = new System.IO.StreamReader(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt");
                    System.IO.StreamReader srone = new System.IO.StreamReader(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.1");
                    System.IO.StreamReader srtwo = new System.IO.StreamReader(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.2");
                    System.IO.StreamReader srthree = new System.IO.StreamReader(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.3");
                    System.IO.StreamReader srfour = new System.IO.StreamReader(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.4");
                    System.IO.StreamReader srfive = new System.IO.StreamReader(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.5");
                    System.IO.StreamReader srsix = new System.IO.StreamReader(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.6");
                    System.IO.StreamReader srseven = new System.IO.StreamReader(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.7");
                    System.IO.StreamReader sreight = new System.IO.StreamReader(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.8");
                    System.IO.StreamReader srnine = new System.IO.StreamReader(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.9");
                    System.IO.StreamReader srten = new System.IO.StreamReader(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.10");

                    // ReadLine returns null at the end of the file, which ends the loop.
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Both tests are plain substring matches and are case-sensitive. Example:
                        // for ID 42 the line must contain the prefix text followed by 42, which a
                        // line with ID 420 also contains. The date test uses Value.Date in
                        // yyyy-MM-dd form and matches anywhere in the line.
                        if (line.Contains("AddRoutingTaskAppliedTable, AnimalId : " + textBox2.Text + "") && line.Contains(dateTimePicker3.Value.Date.ToString("yyyy-MM-dd")))
                        {

                            // Matches keep file order, so the list shows the main file's lines
                            // first and then .1 through .10.
                            listBox1.Items.Add(line);

                        }
                        counter++;

                    }
                    sr.Close();
                    counter = 0;


                    // Applies the same two tests to the first rollover copy, using the same ID and
                    // date values.
                    while ((line = srone.ReadLine()) != null)
                    {
                        if (line.Contains("AddRoutingTaskAppliedTable, AnimalId : " + textBox2.Text + "") && line.Contains(dateTimePicker3.Value.Date.ToString("yyyy-MM-dd")))
                        {

                            listBox1.Items.Add(line);

                        }
                        counter++;

                    }
                    srone.Close();

                    counter = 0;

                    // Every remaining block repeats the loop for the next numbered copy and closes
                    // its reader before the next file is read.
                    while ((line = srtwo.ReadLine()) != null)
                    {
                        if (line.Contains("AddRoutingTaskAppliedTable, AnimalId : " + textBox2.Text + "") && line.Contains(dateTimePicker3.Value.Date.ToString("yyyy-MM-dd")))
                        {

                            listBox1.Items.Add(line);

                        }
                        counter++;

                    }
                    srtwo.Close();

                    counter = 0;

                    while ((line = srthree.ReadLine()) != null)
                    {
                        if (line.Contains("AddRoutingTaskAppliedTable, AnimalId : " + textBox2.Text + "") && line.Contains(dateTimePicker3.Value.Date.ToString("yyyy-MM-dd")))
                        {
                            listBox1.Items.Add(line);
                        }
                        counter++;

                    }
                    srthree.Close();


                    counter = 0;
                    while ((line = srfour.ReadLine()) != null)
                    {
                        if (line.Contains("AddRoutingTaskAppliedTable, AnimalId : " + textBox2.Text + "") && line.Contains(dateTimePicker3.Value.Date.ToString("yyyy-MM-dd")))
                        {
                            listBox1.Items.Add(line);
                        }
                        counter++;

                    }
                    srfour.Close();


                    counter = 0;
                    while ((line = srfive.ReadLine()) != null)
                    {
                        if (line.Contains("AddRoutingTaskAppliedTable, AnimalId : " + textBox2.Text + "") && line.Contains(dateTimePicker3.Value.Date.ToString("yyyy-MM-dd")))
                        {
                            listBox1.Items.Add(line);
                        }
                        counter++;

                    }
                    srfive.Close();

                    counter = 0;
                    while ((line = srsix.ReadLine()) != null)
                    {
                        if (line.Contains("AddRoutingTaskAppliedTable, AnimalId : " + textBox2.Text + "") && line.Contains(dateTimePicker3.Value.Date.ToString("yyyy-MM-dd")))
                        {
                            listBox1.Items.Add(line);
                        }
                        counter++;

                    }
                    srsix.Close();

                    counter = 0;
                    while ((line = srseven.ReadLine()) != null)
                    {
                        if (line.Contains("AddRoutingTaskAppliedTable, AnimalId : " + textBox2.Text + "") && line.Contains(dateTimePicker3.Value.Date.ToString("yyyy-MM-dd")))
                        {
                            listBox1.Items.Add(line);
                        }
                        counter++;

                    }
                    srseven.Close();

                    counter = 0;
                    while ((line = sreight.ReadLine()) != null)
                    {
                        if (line.Contains("AddRoutingTaskAppliedTable, AnimalId : " + textBox2.Text + "") && line.Contains(dateTimePicker3.Value.Date.ToString("yyyy-MM-dd")))
                        {
                            listBox1.Items.Add(line);
                        }
                        counter++;

                    }
                    sreight.Close();

                    counter = 0;
                    while ((line = srnine.ReadLine()) != null)
                    {
                        if (line.Contains("AddRoutingTaskAppliedTable, AnimalId : " + textBox2.Text + "") && line.Contains(dateTimePicker3.Value.Date.ToString("yyyy-MM-dd")))
                        {
                            listBox1.Items.Add(line);
                        }
                        counter++;

                    }
                    srnine.Close();

                    counter = 0;
                    // The last block reads copy .10. After it closes, every reader has been
                    // closed.
                    while ((line = srten.ReadLine()) != null)
                    {
                        if (line.Contains("AddRoutingTaskAppliedTable, AnimalId : " + textBox2.Text + "") && line.Contains(dateTimePicker3.Value.Date.ToString("yyyy-MM-dd")))
                        {
                            listBox1.Items.Add(line);
                        }
                        counter++;

                    }
                    srten.Close();
                    // The copies are deleted ten seconds after the search ends, unless a later
                    // search has begun: its copies are then left to its own thread. The list box
                    // already holds the matched lines, so it does not need the files. A new Thread
                    // is a foreground thread by default, so the process stays alive until these
                    // deletes have run.
                    System.Threading.Thread thr = new System.Threading.Thread(() =>
                    {
                        // The 10000 ms wait happens on this thread, so the form stays responsive
                        // and listBox1 already holds the results.
                        System.Threading.Thread.Sleep(10000);
                        // Held across the check and all eleven deletes, so a new click's increment
                        // cannot fall between them.
                        System.Threading.Monitor.Enter(copiesLock);
                        // Example: search 1 takes number 1, and search 2 starts within ten seconds
                        // and takes 2. Search 1's thread sees 1 != 2 and leaves the copies to
                        // search 2's thread, which deletes them ten seconds after its own search
                        // ends.
                        if (thisSearch != searchNumber) { System.Threading.Monitor.Exit(copiesLock); return; }
                        // Deletes the same eleven TEMP paths that the click created, in the same
                        // order.
                        System.IO.File.Delete(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt");
                        System.IO.File.Delete(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.1");
                        System.IO.File.Delete(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.2");
                        System.IO.File.Delete(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.3");
                        System.IO.File.Delete(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.4");
                        System.IO.File.Delete(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.5");
                        System.IO.File.Delete(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.6");
                        System.IO.File.Delete(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.7");
                        System.IO.File.Delete(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.8");
                        System.IO.File.Delete(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.9");
                        System.IO.File.Delete(@"C:\Program Files (x86)\Pririnor\T4C\Bin\Trace\TEMPT4CServices.trace.txt.10");
                        // Releases the lock, so a waiting click can take its search number.
                        System.Threading.Monitor.Exit(copiesLock);


                    });
                    // Start returns at once and the handler ends; the deletes run later on this
                    // thread.
                    thr.Start();


                }
              
            }catch (Exception ex)
            {
                // Shows the message of any exception from the deletes, copies or reads above, such
                // as a missing trace file.
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Standard dispose pattern: the components container is disposed only on an explicit
        /// Dispose (disposing is true) and only if it was created. The base Form then releases the
        /// window and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




    }
}
