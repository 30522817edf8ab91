using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace CyleDor.MJIO
{
    /// <summary>
    /// 바이트 배열을 다루기 위해서 필요한 클래스
    /// </summary>
    /// 
    public class MJBinaryReader
    {
        /// <summary>
        /// bs holds the whole input, and offset is the index of the next unread byte; every read
        /// moves it forward by the width it consumed.
        /// </summary>
        private byte[] bs;
        private int offset;

        #region 안전한 생성자
        /// <summary>
        /// 고정된 문자열로 바이트 배열로 받아 인스턴스를 만들어 준다.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static MJBinaryReader create(byte[] data)
        {
            return new MJBinaryReader(data);
        }
        #endregion

        #region 스트림의 끝인지 검출해 줌
        /// <summary>
        /// 현재 스트림이 끝인지 검출해 줍니다.
        /// <para>true 면 스트림의 끝을 뜻합니다.</para>
        /// <para>false 면 스트림의 끝이 아닙니다.</para>
        /// </summary>
        /// <returns></returns>
        public bool isEndOfStream()
        {
            // True once offset reaches or passes the array length; an empty array is at its end
            // from the start.
            return bs.Length <= offset;
        }
        #endregion

        #region 리틀 엔디안으로 만들어진 파일로부터 인스턴스 생성을 도와줌
        /// <summary>
        /// 파일으로 부터 인스턴스를 생성해 줍니다.
        /// <para>파일이 존재하지 않으면 null 을 반환합니다.</para>
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static MJBinaryReader create(string path)
        {
            // Returns null on any failure, for example a missing file or denied access, after
            // showing the stack trace in a message box.
            MJBinaryReader reader = null;
            FileStream file = null;
            
            try
            {
                file = new FileStream(path, FileMode.Open, FileAccess.Read);

                // The int cast limits input to files under 2 GB.
                int size = (int)file.Length;
                byte[] data = new byte[size];
                file.Read(data, 0, size);
                reader = new MJBinaryReader(data);

            }
            catch (Exception error)
            {
                MessageBox.Show(error.StackTrace);
            }
            finally
            {
                if (file != null)
                {
                    file.Close();
                    file.Dispose();
                    file = null;
                }
            }

            return reader;
        }
        #endregion

        #region 스트림 등록
        /// <summary>
        /// 리틀 엔디안으로 등록한 바이트 배열에 인스턴스를 생성합니다.
        /// <para>하더라도 그냥 생성만 할 뿐 리틀 엔디안(리틀 엔디안)으로 되어있는 형식만을 사용하는 클래스</para>
        /// </summary>
        /// <returns></returns>
        private MJBinaryReader(byte[] b)
        {
            this.bs = b;
            offset = 0;
        }
        #endregion

        #region 데이터 가져오기

        #region Bool 데이터 가져오기

        /// <summary>
        /// bool 값을 가져옵니다.
        /// <para>1 바이트 데이터를 가져옵니다.</para>
        /// </summary>
        /// <returns></returns>
        public bool rBool()
        {
            // Only a byte of exactly 1 reads as true; 0 and any other value, such as 2, read as
            // false.
            return this.rByte() == 1;
        }
        #endregion

        #region Byte 데이터 가져오기
        /// <summary>
        /// 부호없는 1 바이트를 읽어옴
        /// </summary>
        /// <returns></returns>
        public byte rByte()
        {
            return bs[offset++];
        }
        #endregion

        #region Short 데이터 가져오기
        /// <summary>
        /// 부호있는 10 진수 2 바이트를 읽어옴
        /// </summary>
        /// <returns></returns>
        public short rShort()
        {
            // BitConverter uses the machine's byte order, which is little-endian on Windows x86
            // and x64, matching the file layout: bytes 34 12 read as 0x1234 = 4660.
            short data = BitConverter.ToInt16(bs, offset);
            offset += 2;
            return data;
        }
        #endregion

        #region Int 데이터 가져오기
        /// <summary>
        /// 부호있는 10 진수 4 바이트를 읽어옴
        /// </summary>
        /// <returns></returns>
        public int rInt()
        {
            // With fewer than 4 bytes left, this throws ArgumentException and offset stays where
            // it was.
            int data = BitConverter.ToInt32(bs, offset);
            offset += 4;
            return data;
        }
        #endregion

        #region Long 데이터 가져오기
        /// <summary>
        /// 부호있는 10 진수 8 바이트를 읽어옴
        /// </summary>
        /// <returns></returns>
        public long rLong()
        {
            long data = BitConverter.ToInt64(bs, offset);
            offset += 8;
            return data;
        }
        #endregion

        #region String 데이터 가져오기
        /// <summary>
        /// 문자 수에 해당하는 수 만큼 문자를 읽어옴
        /// <para>문자의 내용은 일반적인 문자이다.</para>
        /// </summary>
        /// <returns></returns>
        public String rStr()
        {
            // The prefix counts bytes, not characters. A prefix of 3 followed by the UTF-8 bytes
            // of "한" gives a one-character string.
            int size = this.rInt();

            String data = Encoding.UTF8.GetString(bs, offset, size);
            offset += size;
            return data;
        }
        #endregion

        #region Color 데이터 가져오기
        /// <summary>
        /// 색상을 읽어옵니다.
        /// </summary>
        /// <returns></returns>
        public Color rColor()
        {
            // The int is taken as ARGB with alpha in the top byte: 0x80FF0000, stored as bytes 00
            // 00 FF 80, is half-transparent red.
            return Color.FromArgb(this.rInt());
        }
        #endregion

        #region Float 데이터 읽기
        /// <summary>
        /// float 값을 읽어옴
        /// </summary>
        /// <returns></returns>
        public float rFloat()
        {
            float data = BitConverter.ToSingle(bs, offset);
            offset += 4;
            return data;
        }
        #endregion

        #endregion
    }
}
