using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace PhotoTouch
{
    static class ImageHandler
    {
        public static System.Drawing.Image FixRotation(System.Drawing.Image im)
        {
            if (im == null)
                return im;

            if (System.Array.IndexOf(im.PropertyIdList, 274) > -1)
            {
                int orientation = im.GetPropertyItem(274).Value[0];
                switch (orientation)
                {
                    case 1:
                        // No rotation required.
                        break;
                    case 2:
                        im.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
                        break;
                    case 3:
                        im.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                        break;
                    case 4:
                        im.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);
                        break;
                    case 5:
                        im.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipX);
                        break;
                    case 6:
                        im.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
                        break;
                    case 7:
                        im.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipX);
                        break;
                    case 8:
                        im.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
                        break;
                }
                // This EXIF data is now invalid and should be removed.
                im.RemovePropertyItem(274);
            }

            return im;
        }
        static public XYSize GetScaledDims(XYSize dims, int max_size)
        {
            /* scale dims from X:Y to appropriate fraction of max_size */
            if (dims.y > dims.x)
            {
                // portrait
                float aspect = (float)dims.y / dims.x;
                dims.y = max_size;
                dims.x = (int)(max_size / aspect);
            }
            else
            {
                // landscape
                float aspect = (float)dims.x / dims.y;
                dims.x = max_size;
                dims.y = (int)(max_size / aspect);
            }
            return dims;
        }

        public struct XYSize
        {
            public int x;
            public int y;
        }

        public static int IndexFromGrid(XYSize loc, int cols, int rows_per)
        {
            return ((loc.y / rows_per) * cols + loc.x);
        }

        public static XYSize IndexToGrid(int index, int cols, int rows_per)
        {
            XYSize retv;

            retv.y = (index / cols) * rows_per;
            retv.x = (index % cols);
            return (retv);
        }
    }

    public class Persistence
    {
        /* keyed settings */
        public const string ps_src_path = "src_path";
        public const string ps_risk_accept = "risk_accept";

        private StreamReader infile;
        private string mydocpath;
        private List<setpair> sl = new List<setpair>();

        private class setpair
        {
            public string name;
            public string value;

            public setpair(string lname, string lval)
            {
                name = lname;
                value = lval;
            }
        }

        public Persistence()
        {
            /* Initialize settings list */
            sl.Add(new setpair(ps_src_path, ""));
            sl.Add(new setpair(ps_risk_accept, ""));
        }

        private void DoDefaults()
        {
            PutVal(ps_src_path, "");
            PutVal(ps_risk_accept, "n");
        }

        public string GetVal(string lname)
        {
            int idx = sl.FindIndex((sp) => (sp.name == lname));
            if (idx < 0)
            {
                MessageBox.Show("Problem loading persistence",
                        "ERROR", MessageBoxButtons.OK);
                if (lname.Substring(0,2) == "b_")
                    return ("false");
                else
                    return("");
            }
            return (sl[idx].value);
        }

        public bool PutVal(string lname, string lval)
        {
            int idx = sl.FindIndex((sp) => (sp.name == lname));
            if (idx < 0)
            {
                /* no place to save this...*/
                MessageBox.Show("Problem saving persistence",
                        "ERROR", MessageBoxButtons.OK);
                return (false);
            }
            sl[idx].value = lval;
            return (true);
        }
        /***********************************************/
        public bool ReadSettings(string ldir, string lfile, string lver)
        {
            string name;
            string line;
            int i;
            string value;
            int idx;

            try
            {
                try
                {
                    mydocpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    mydocpath += ldir;
                    infile = new StreamReader(mydocpath + lfile);
                }
                catch
                {
                    MessageBox.Show("Problem creating persistence file",
                        "ERROR", MessageBoxButtons.OK);
                    throw new FileLoadException();
                }

                // First read version, must match major bucket
                try
                {
                    line = infile.ReadLine();
                    if (line.Substring(0, 4) != lver.Substring(0, 4))
                        throw (new FileLoadException());
                }
                catch
                {
                    MessageBox.Show("Problem loading persistence, version incompatible",
                        "ERROR", MessageBoxButtons.OK);
                    throw (new FileLoadException());
                }
                // Now settings lines until end marker
                try
                {
                    line = infile.ReadLine();
                    while (line != "#end#")
                    {
                        i = line.IndexOf(":");
                        name = line.Substring(0, i);
                        value = line.Substring(i + 1);
                        /* find structure in list */
                        idx = sl.FindIndex((sp) => (sp.name == name));
                        if (idx < 0)
                        {
                            /* not found, invalid file, accept defaults*/
                            throw (new FileLoadException());
                        }
                        sl[idx].value = value;
                        line = infile.ReadLine();
                    }
                    infile.Close();
                }
                catch
                {
                    MessageBox.Show("Problem loading persistence, general failure",
                        "ERROR", MessageBoxButtons.OK);
                    infile.Close();
                    throw (new FileLoadException());
                }
            }
            catch
            {
                if (infile != null) infile.Close();
                DoDefaults();
                SaveSettings(ldir, lfile, lver);
                return (false);
            }
            return (true);
        }
        /***********************************************/
        public bool SaveSettings(string ldir, string lfile, string lver)
        {
            StreamWriter outfile;
            try
            {
                mydocpath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                mydocpath += ldir;
                System.IO.Directory.CreateDirectory(mydocpath);
                outfile = new StreamWriter(mydocpath + lfile);
            }
            catch
            {
                MessageBox.Show("Problem saving persistence",
                        "ERROR", MessageBoxButtons.OK);
                return (false);
            }

            try
            {
                outfile.WriteLine(lver + " settings file, do not edit");
                foreach (setpair p in sl)
                {
                    outfile.WriteLine(p.name + ":" + p.value);
                }
                outfile.WriteLine("#end#");
                outfile.Close();
                return (true);
            }
            catch
            {
                // The writer is closed here too, so a failed write does not leave the file open.
                try { outfile.Close(); } catch { }
                MessageBox.Show("Can't create file " + mydocpath + lfile,
                    "ERROR", MessageBoxButtons.OK);
                return (false);
            }
        }
    }
}
