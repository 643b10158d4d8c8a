/*
 * Packs files into zip archives and unpacks them, using SharpZipLib. The three packing methods
 * follow the same steps for each source file. The whole file is read into a byte array, and its
 * CRC-32 is computed with a shared Crc32 that is reset before each file. An entry is then written
 * that carries the bare file name, the length and the current time, so folder structure is not
 * kept. UnZip streams each entry to disk in 2048-byte chunks under a target folder, which it
 * creates when missing. Results are reported in different ways: ZipFold and UnZip return 1 or 0,
 * ZipFile returns 1 or -1, and zip shows a message box on error.
 */
using System;
using ICSharpCode.SharpZipLib.Zip; //需加入SharpZipLibWinformDemo资料夹内的 ICSharpCode.SharpZipLib.DLL
using System.IO;
using ICSharpCode.SharpZipLib.Checksum;

namespace customs_bll
{
    /// <summary>
    /// Holds no fields, so each call works only on the streams it opens itself.
    /// </summary>
    public class FileZip
    {
        /// <summary>
        /// 压缩一个文件夹内的文件
        /// </summary>
        /// <param name="arg_dir">要压缩的文件夹</param>
        /// <param name="arg_zipfile">压缩后zip文件存放位置</param>
        /// <returns>压缩是否成功</returns>
        public int ZipFold(string arg_dir, string arg_zipfile)
        {
            // Any exception, such as a missing folder or a file held open elsewhere, turns into a
            // return value of 0.
            try
            {
                string zipfile = arg_zipfile;
                //压缩文件为ZipOutputStream类型            
                ZipOutputStream s = new ZipOutputStream(File.Create(zipfile));
                // Level 6 lies in the middle of SharpZipLib's 0 (store only) to 9 (smallest
                // output) range.
                s.SetLevel(6);
                // GetFiles with no pattern lists only top-level files, so subfolders are left out.
                // An empty folder gives an archive with no entries, and the method still returns
                // 1.
                string[] filenames = Directory.GetFiles(arg_dir);
                Crc32 crc = new Crc32();
                foreach (string file in filenames)
                {
                    // 打开压缩文件            
                    FileInfo fi = new FileInfo(file);
                    string entryName = fi.Name;
                    FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                    // The buffer is sized from the stream length, so the whole file is held in
                    // memory at once: a 10 MB file needs a 10 MB array.
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    ZipEntry entry = new ZipEntry(entryName);
                    entry.Size = fs.Length;
                    entry.DateTime = DateTime.Now;
                    fs.Close();
                    // The one Crc32 serves every file in the loop, and without Reset each checksum
                    // would carry on from the previous file's.
                    crc.Reset();
                    crc.Update(buffer);
                    entry.Crc = crc.Value;
                    // Size and Crc are set before PutNextEntry, which writes the entry's header.
                    s.PutNextEntry(entry);
                    // 写文件到压缩包            
                    s.Write(buffer, 0, buffer.Length);
                }
                // Close finishes the archive by writing its central directory, and closes the file
                // made by File.Create.
                s.Close();
                return 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 压缩一个文件
        /// </summary>
        /// <param name="arg_filename">要压缩的文件</param>
        /// <param name="arg_zipfilename">压缩后zip文件存放位置</param>
        public void zip(string arg_filename, string arg_zipfilename)
        {
            // Failures are not returned to the caller. They appear as a Windows Forms message box
            // whose text starts with 压缩错误 and is followed by the exception message.
            try
            {
                // Performs the same steps as one pass of ZipFold's loop, for a single file.
                // File.Create creates the archive, or overwrites it if it already exists.
                FileInfo f = new FileInfo(arg_filename);
                string entryName = f.Name;
                string zipfile = arg_zipfilename;
                //压缩文件为ZipOutputStream类型            
                ZipOutputStream s = new ZipOutputStream(File.Create(zipfile));
                s.SetLevel(6);
                Crc32 crc = new Crc32();
                // 打开压缩文件            
                FileStream fs = new FileStream(arg_filename, FileMode.Open, FileAccess.Read);
                byte[] buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                ZipEntry entry = new ZipEntry(entryName);
                entry.Size = fs.Length;
                entry.DateTime = DateTime.Now;
                fs.Close();
                crc.Reset();
                crc.Update(buffer);
                entry.Crc = crc.Value;
                s.PutNextEntry(entry);
                // 写文件到压缩包            
                s.Write(buffer, 0, buffer.Length);
                s.Close();
            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show("压缩错误" + ex.Message); }
        }

        /// <summary>
        /// 对zip文件进行解压缩
        /// </summary>
        /// <param name="arg_zipfile">要解压缩的Zip文件</param>
        /// <param name="arg_dir">要解压的地方</param>
        /// <returns>解压缩是否成功</returns>   
        public int UnZip(string arg_zipfile, string arg_dir)
        {
            // A missing archive returns 0 before anything on disk is touched. A missing target
            // folder is created together with any missing parent folders.
            if (File.Exists(arg_zipfile) == false)
            {
                return 0;
            }

            if (Directory.Exists(arg_dir) == false)//目录不存在则创建
            {
                Directory.CreateDirectory(arg_dir);
            }

            ZipInputStream zipStream = null;//捕建压缩文件流
            ZipEntry theEntry = null;//创建一个文件流对象
            string fileName;
            FileStream streamWriter = null;
            try
            {
                // baseDir is the full target path with a trailing separator: C:\out becomes
                // C:\out\. This stops the prefix test below from also matching a sibling folder
                // such as C:\out2.
                string baseDir = Path.GetFullPath(arg_dir);
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += Path.DirectorySeparatorChar;
                }
                zipStream = new ZipInputStream(File.OpenRead(arg_zipfile));
                // GetNextEntry returns null after the last entry, which ends the loop. Entries
                // with an empty name are passed over.
                while ((theEntry = zipStream.GetNextEntry()) != null)
                {
                    if (theEntry.Name != String.Empty)
                    {						
							fileName = Path.Combine(arg_dir, theEntry.Name);
							// An entry whose resolved path lies outside baseDir, such as ..\x.txt,
							// is skipped without any notice, and the comparison ignores case.
							if (!Path.GetFullPath(fileName).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))//不在解压目录内
							{
									continue;
							}
							// A name ending in a slash marks a folder entry, so only the folder is
							// created and no data is read.
							if (fileName.EndsWith("/") || fileName.EndsWith("\\"))//目录
							{
									Directory.CreateDirectory(fileName);
							}
							else//文件
							{
	                        // An existing file with the same name is overwritten. Its folder is made
	                        // when the archive holds no entry of its own for it.
	                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
	                        streamWriter = File.Create(fileName);
	                        // Data is copied in chunks of up to 2048 bytes until Read returns 0 at
	                        // the end of the entry. A 5000-byte entry, for example, can take 2048,
	                        // 2048 and 904 bytes, then 0.
	                        int size = 2048;
	                        byte[] data = new byte[2048];
	                        while (true)
	                        {
	                            size = zipStream.Read(data, 0, data.Length);
	                            if (size > 0)
	                            {
	                                streamWriter.Write(data, 0, size);
	                            }
	                            else
	                            {
	                                break;
	                            }
	                        }
	                        streamWriter.Close();
	                        // Clearing the variable after Close stops the finally block from
	                        // closing this writer a second time. A writer left open by an
	                        // exception is closed there instead.
	                        streamWriter = null;
							}
                    }
                }
                // 1 means the loop reached the last entry, and skipped entries do not change that.
                // An exception from a damaged archive or a file that cannot be written returns 0.
                return 1;
            }
            catch
            {
                return 0;
            }
            finally
            {
                // Runs on every exit, including both returns, and releases the open writer and the
                // archive stream.
                if (streamWriter != null)
                {
                    streamWriter.Close();
                    streamWriter = null;
                }
                if (theEntry != null)
                {
                    theEntry = null;
                }
                if (zipStream != null)
                {
                    zipStream.Close();
                    zipStream = null;
                }
				//释放引用
				GC.Collect();
				GC.Collect(1);
            }
        }

        ///该函数压缩各种格式的文件，为了适应各种格式.

        ///这里的文件名均是绝对路径名

        ///

        ///要压缩的文件名集合

        ///要压缩的文件名

        public int ZipFile(string[] filenames, string arg_zipfile)
        {
            //创建ZIP文件
            ZipOutputStream s = new ZipOutputStream(File.Create(arg_zipfile));
            // Unlike ZipFold, this method creates the archive before the try block, so a failure
            // in File.Create reaches the caller instead of returning -1.
            Crc32 crc = new Crc32();
            s.SetLevel(6);
            try
            {
                int i = 0;
                foreach (string file in filenames)
                {
                    FileStream fs = System.IO.File.OpenRead(file);
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);	//将文件读到缓冲区
                    FileInfo fi = new FileInfo(file);   //获得文件的属性
                    // Only the bare name is kept, so two inputs from different folders with the
                    // same name become two entries with identical names.
                    string ss = fi.Name;
                    ZipEntry entry = new ZipEntry(ss);  //将文件名赋给条目
                    entry.DateTime = DateTime.Now;
                    entry.Size = fs.Length;
                    fs.Close();
                    crc.Reset();
                    crc.Update(buffer);
                    entry.Crc = crc.Value;
                    s.PutNextEntry(entry);
                    s.Write(buffer, 0, buffer.Length);  //写入条目
                    i++;
                }
                return 1;
            }
            catch
            {
                return -1;
            }
            finally
            {
                // Finish and Close run even after a failure, so the archive is closed holding
                // whatever entries were written up to that point.
                s.Finish();         //结束
                s.Close();          //关闭
            }


        }

    }

}
