/*
 * Shows modal message dialogs: each static method creates a fresh F_MessageBox or
 * F_MessagBoxResualt, sets its labels and images from the arguments, and blocks on ShowDialog
 * until the user dismisses it. The two methods ending in _return report whether the dialog ended
 * with DialogResult.OK, which suits yes/no prompts, while the void methods only inform. Icons are
 * chosen by a bool or by exact, case-sensitive string keys, and a key that matches no branch
 * leaves the images the form already has.
 */
using System.Windows.Forms;

namespace ElreRex
{
    static class CLS_MessagBox
    {
        /// <summary>
        /// Addriss goes to the heading label and Data to the body text; the call returns only after
        /// the dialog is dismissed.
        /// </summary>
        public static void Messag_Data(string Addriss, string Data)
        {
            F_MessageBox film = new F_MessageBox();
           film.label1.Text = Addriss;
            film.label_txt.Text = Data;
            film.ShowDialog();
            film.Close();
        }

        public static void Messag_Data_Resualt(bool ch,string Data)
        {
            F_MessagBoxResualt film = new F_MessagBoxResualt();
            // Both branches set the same picBox image; the flag changes only the OK button image
            // and the value passed to Chag_Bak_Color.
            if (ch == false)
            {
                film.OK.Image = Properties.Resources.cancel_48X48;

                film.picBox.Image = Properties.Resources.delete_32X32;
                film.Chag_Bak_Color(false);
            }
            else if (ch == true)
            {
                film.OK.Image = Properties.Resources.apply_48X48;

                film.picBox.Image = Properties.Resources.delete_32X32;
                film.Chag_Bak_Color(true);
            }
            film.label_txt.Text = Data;
            film.ShowDialog();
            film.Close();
        }
        public static bool Messag_Data_return(string Addriss, string Data)
        {
            F_MessageBox film = new F_MessageBox();
            film.label1.Text = Addriss;
            film.label_txt.Text = Data;
            // Any result other than OK yields false.
            if (film.ShowDialog() == DialogResult.OK)
            {
                
                return true;

            }
            return false;
        }
        public static bool Messag_Data_return_Check(string info, string Addriss, string Data)
        {
            F_MessageBox film = new F_MessageBox();
            // Keys are compared with ==, so they match only as written, including "edite" and
            // "Exit"; null or an unknown key keeps pictureBox1's existing image.
            if (info == "save")
            {
                film.pictureBox1.Image = Properties.Resources.save_32X32;
            }
            else if (info == "edite")
            {
                film.pictureBox1.Image = Properties.Resources.edit_32X32;
            }

            else if (info == "delete")
            {
                film.pictureBox1.Image = Properties.Resources.delete_32X32;
            }
            else if (info == "print")
            {
                film.pictureBox1.Image = Properties.Resources.print_32X32;
            }
            else if (info == "stop")
            {
                film.pictureBox1.Image = Properties.Resources.delete_32X32;
            }
            else if (info == "Exit")
            {
                film.pictureBox1.Image = Properties.Resources.Log_Out_32X32;
            }
            else if (info == "info")
            {
                film.pictureBox1.Image = Properties.Resources.Information;
            }
            else if (info == "Empty_Filed")
            {
                film.pictureBox1.Image = Properties.Resources.wear_128X128;
            }
            film.label1.Text = Addriss;
            film.label_txt.Text = Data;
            if (film.ShowDialog() == DialogResult.OK)
            {

                return true;

            }
            return false;
        }
       public static void Messag_Data_Resualt_iformatin(string ch,string Data)
        {
            F_MessagBoxResualt film = new F_MessagBoxResualt();
            // The "about", "print" and "grant" branches are empty, so for those keys, as for any
            // unmatched key, only the text changes and the images stay as the form sets them.
            if(ch == "info")
            {
                film.OK.Image = Properties.Resources.INFo_48X48_C;

                film.picBox.Image = Properties.Resources.Information;
            }
            else if (ch == "about")
            {
            }
      
            else if (ch == "Empty_Filed")
            {
                film.OK.Image = Properties.Resources.info_48X48;

                film.picBox.Image = Properties.Resources.wear_128X128;
            }
            else if (ch == "print")
            {
            }
            else if (ch == "NO_print")
            {
                film.OK.Image = Properties.Resources.cancel_48X48;

                film.picBox.Image = Properties.Resources.Apply;
            }
            else if (ch == "grant")
            {
            }
            else if (ch == "Remove128X128") 
            {
                film.OK.Image = Properties.Resources.delete_32X32;

                film.picBox.Image = Properties.Resources.Padlock_User_Control;
            }
            film.label_txt.Text = Data;
            film.ShowDialog();
            film.Close();
        }
    }
}
