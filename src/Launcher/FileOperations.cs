/*
 * TextFileStream opens an existing file, throwing if it is absent, and wraps a single FileStream
 * in both a reader and a writer. WriteText adds its line at the end of the file. ReadAll and
 * WriteText swallow IOException, and CloseStreams flushes before closing.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace Launcher
{
    public abstract class FileOperations
    {
        public class TextFileStream
        {
            private StreamReader reader;
            private StreamWriter writer;
            private string path = "";
            public TextFileStream(string path)
            {
                // The reader and writer share this stream's position, and the reader buffers ahead
                // of the lines it has returned, so WriteText puts the position back after writing.
                FileStream fileStream = new FileStream(path, FileMode.Open);
                this.reader = new StreamReader(fileStream);
                this.writer = new StreamWriter(fileStream);
                this.path = path;
            }

            public bool HasMoreLines()
            {
                // Returns false once the reader has reached the end.
                return !this.reader.EndOfStream;
            }

            public string ReadAll()
            {
                string text = "";
                try
                {
                    // Reads one line only; it returns null at end of file.
                    text = this.reader.ReadLine();
                }
                catch (IOException)
                {
                }
                return text;
            }

            public void WriteText(string text)
            {
                try
                {
                    long position = this.writer.BaseStream.Position;
                    this.writer.BaseStream.Seek(0, SeekOrigin.End);
                    this.writer.WriteLine(text);
                    this.writer.Flush();
                    this.writer.BaseStream.Position = position;
                }
                catch (IOException)
                {
                }
            }

            public void CloseStreams()
            {
                try
                {
                    this.writer.Flush();
                    // Closing the reader also closes the shared FileStream, so the catch absorbs
                    // ObjectDisposedException from the writer's close.
                    this.reader.Close();
                    this.writer.Close();
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }
    }
}
