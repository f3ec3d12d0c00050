using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Appointment;
using UTILITY;

namespace INVEN
{
    /// <summary>
    /// The scanned documents of contact cust_id: a list of them, the selected one shown. "Add"
    /// stores an image file (what the scanner saved), "Delete" removes the selected one.
    /// </summary>
    public class frm_image : Form
    {
        /// <summary>
        /// cust_id and CustName must be set before the form is shown.
        /// </summary>
        public long cust_id;
        public string CustName;
        /// <summary>
        /// Message texts are set per action. Only lanGuage 0 and 1 set them, so any other value
        /// leaves earlier or empty text.
        /// </summary>
        string e1 = "", e2 = "", e3 = "";
        // image_id to the image's plain bytes, as getImages returns them.
        Dictionary<long, byte[]> images = new Dictionary<long, byte[]>();
        private Label label1;
        private ListBox listBox1;
        private PictureBox pictureBox1;
        private Button button1;
        private Button button2;
        private Button button3;
        private OpenFileDialog openFileDialog1;

        public frm_image()
        {
            InitializeComponent();
        }

        private void frm_image_Load(object sender, EventArgs e)
        {
            label1.Text = CustName;
            if (GlobalVar.lanGuage == 1)
            {
                button1.Text = "增加";
                button2.Text = "删除";
                button3.Text = "关闭";
            }
            RefreshList();
        }

        private void RefreshList()
        {
            sqlite_utility.getImages(cust_id, images);
            listBox1.Items.Clear();
            foreach (long id in images.Keys)
                listBox1.Items.Add(id);
            // Selecting the last item raises SelectedIndexChanged, which shows it. With no items,
            // the picture is cleared instead, so a deleted image does not stay on screen.
            if (listBox1.Items.Count > 0)
                listBox1.SelectedIndex = listBox1.Items.Count - 1;
            else
                ShowImage(null);
        }

        private void ShowImage(Image image)
        {
            // The old image is disposed before it is replaced, since each one is decoded anew from
            // its bytes.
            if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
            pictureBox1.Image = image;
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null) return;
            // Items are boxed longs, so the unboxing cast needs exactly long; the key must still
            // be in images.
            ShowImage(appt_utility.byteArrayToImage(images[(long)listBox1.SelectedItem]));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            AddImage(openFileDialog1.FileName);
        }

        /// <summary>
        /// Stores the image in fileName for this contact and selects it.
        /// </summary>
        private void AddImage(string fileName)
        {
            switch (GlobalVar.lanGuage)
            {
                case 0:
                    e1 = "The file is not an image.";
                    e2 = "Add image failed.";
                    break;
                case 1:
                    e1 = "此文件不是图片。";
                    e2 = "增加图片失败。";
                    break;
            }
            byte[] bytes;
            try
            {
                // The using releases the file as soon as it is encoded, because Image.FromFile
                // holds it until disposed.
                using (Image image = Image.FromFile(fileName))
                    bytes = appt_utility.imageToByteArray(image);
            }
            catch (Exception)
            {
                MessageBox.Show(e1);
                return;
            }
            // A negative result means nothing was stored.
            if (sqlite_utility.insertImage(cust_id, bytes) < 0)
            {
                MessageBox.Show(e2);
                return;
            }
            RefreshList();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem == null) return;
            switch (GlobalVar.lanGuage)
            {
                case 0:
                    e1 = "Do you want delete the image?";
                    e3 = "Delete image failed.";
                    break;
                case 1:
                    e1 = "您要删除此图片吗？";
                    e3 = "删除图片失败。";
                    break;
            }
            // No is the default button, so pressing Enter does not delete.
            if (MessageBox.Show(e1, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            // The selected item is the image_id.
            if (sqlite_utility.deleteImage((long)listBox1.SelectedItem) < 0)
            {
                MessageBox.Show(e3);
                return;
            }
            RefreshList();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            listBox1 = new ListBox();
            pictureBox1 = new PictureBox();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            openFileDialog1 = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new Point(20, 15);
            label1.Name = "label1";
            label1.Size = new Size(400, 20);
            // 
            // listBox1
            // 
            listBox1.Location = new Point(20, 45);
            listBox1.Name = "listBox1";
            listBox1.Size = new Size(120, 460);
            listBox1.SelectedIndexChanged += listBox1_SelectedIndexChanged;
            // 
            // pictureBox1
            // 
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.Location = new Point(155, 45);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(600, 460);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // button1
            // 
            button1.Location = new Point(155, 520);
            button1.Name = "button1";
            button1.Size = new Size(100, 30);
            button1.Text = "Add";
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.Location = new Point(270, 520);
            button2.Name = "button2";
            button2.Size = new Size(100, 30);
            button2.Text = "Delete";
            button2.Click += button2_Click;
            // 
            // button3
            // 
            button3.Location = new Point(655, 520);
            button3.Name = "button3";
            button3.Size = new Size(100, 30);
            button3.Text = "Close";
            button3.Click += button3_Click;
            // 
            // openFileDialog1
            // 
            openFileDialog1.Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tif;*.tiff|All files|*.*";
            // 
            // frm_image
            // 
            CancelButton = button3;
            ClientSize = new Size(775, 565);
            Controls.Add(label1);
            Controls.Add(listBox1);
            Controls.Add(pictureBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            Controls.Add(button3);
            Name = "frm_image";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Scan";
            Load += frm_image_Load;
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
        }
    }
}
