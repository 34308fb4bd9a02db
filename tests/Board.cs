using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DSM_51;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DSM51.Tests
{
    /// <summary>
    /// The board window as Program.Main starts it, shown under Xvfb. Its controls and private
    /// state are reached by reflection, the way a user clicks and looks.
    /// </summary>
    class Board : IDisposable
    {
        public DSM51Form Form;

        public Board(params int[] program) : this(program.Length > 0 ? Hex(0, program) : null)
        {
        }

        public Board(string hexFile)
        {
            this.Form = new DSM51Form(hexFile == null ? new string[0] : new[] { hexFile });
            this.Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Writes bytes at an address as an Intel HEX file and returns its path.
        /// </summary>
        public static string Hex(int address, params int[] bytes)
        {
            var text = new StringBuilder();
            for (int start = 0; start < bytes.Length; start += 16)
            {
                int count = Math.Min(16, bytes.Length - start);
                int addr = address + start;
                int sum = count + (addr >> 8) + (addr & 0xFF);
                text.AppendFormat(":{0:X2}{1:X4}00", count, addr);
                for (int i = 0; i < count; i++)
                {
                    text.AppendFormat("{0:X2}", bytes[start + i]);
                    sum += bytes[start + i];
                }
                text.AppendFormat("{0:X2}\r\n", (-sum) & 0xFF);
            }
            text.Append(":00000001FF\r\n");
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".hex");
            File.WriteAllText(path, text.ToString());
            return path;
        }

        public T Get<T>(string name)
        {
            return (T)Field(name).GetValue(this.Form);
        }

        public void Set(string name, object value)
        {
            Field(name).SetValue(this.Form, value);
        }

        public object Call(string name, params object[] args)
        {
            return typeof(DSM51Form).GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this.Form, args);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        public void Text(string box, string text)
        {
            Get<Control>(box).Text = text;
        }

        /// <summary>
        /// Steps N instructions with the Step button.
        /// </summary>
        public void Step(int n)
        {
            Text("StepCommands", n.ToString());
            Click("PrgStep");
        }

        /// <summary>
        /// Internal memory or SFR as the program reads it.
        /// </summary>
        public int Int(int address)
        {
            return (int)Call("IntRead", address);
        }

        public bool Bit(int address)
        {
            return Get<bool[]>("RegBits")[address];
        }

        /// <summary>
        /// A register box after RegsDisplay, as the window shows it.
        /// </summary>
        public string Reg(string name)
        {
            Click("RegsDisplay");
            return Get<TextBox>("Reg" + name).Text;
        }

        static FieldInfo Field(string name)
        {
            return typeof(DSM51Form).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        public void Dispose()
        {
            this.Form.Close();
            this.Form.Dispose();
            Application.DoEvents();
        }
    }
}
