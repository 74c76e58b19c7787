/*
 * Holds the settings and readings of a three-channel power supply. powerValue pairs a voltage and
 * a current with their upper limits and rejects settings above those limits. ProgramPower keeps
 * one output, one set and one range powerValue per channel, plus on/off flags, a device address
 * and mode values. Both constructors fill in the same defaults. PowerRegister names a register
 * file in the user's documents folder, and the three enums each have a single member.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CA19303D11User
{
    /// <summary>
    /// 参数值
    /// </summary>
    public struct powerValue
    {
        float v;
        float i;
        float maxv;
        float maxi;
        /// <summary>
        /// 最大電壓
        /// </summary>
        public float maxV
        {
            get { return maxv; }
            set { maxv = value; }
        }
        /// <summary>
        /// 最大電流
        /// </summary>
        public float maxI
        {
            get { return maxi; }
            set { maxi = value; }
        }
        /// <summary>
        /// 輸出/預設電壓
        /// </summary>
        public float V
        {
            get { return v; }
            set
            {
                // A value above maxv is silently ignored and the old v is kept, so setting V = 40
                // when maxv is 32 leaves V unchanged. There is no lower bound, so negative values
                // are accepted.
                if (value <= maxv)
                    v = value;
            }
        }
        /// <summary>
        /// 輸出/預設電流
        /// </summary>
        public float I
        {
            get { return i; }
            set
            {
                // Works the same way as V: a current above maxi is dropped without any error.
                if (value <= maxi)
                    i = value;
            }
        }
        /// <summary>
        /// 默認參數
        /// </summary>
        /// <param name="x">預設電壓</param>
        /// <param name="y">預設電流</param>
        public powerValue(float x, float y)
        {
            // The two-argument form always uses fixed limits of 32 V and 3 A, whatever x and y
            // are, and stores x and y without checking them.
            maxi = 3.0f;
            maxv = 32.0f;
            v = x;
            i = y;
        }
        /// <summary>
        /// 初始化參數
        /// </summary>
        /// <param name="x1">最大電壓</param>
        /// <param name="y1">最大電流</param>
        /// <param name="x2">預設電壓</param>
        /// <param name="y2">預設電流</param>
        public powerValue(float x1, float y1, float x2, float y2)
        {
            // The limits are written before the values, but nothing compares them, so x2 and y2
            // are stored even when they exceed x1 and y1.
            maxv = x1;
            maxi = y1;
            v = x2;
            i = y2;
        }
    }
    /// <summary>
    /// 電源程序
    /// </summary>
    public class ProgramPower
    {
        public string model;

        public string software;

        public WorkState workState;

        public ProgramList programList;

        public PowerRegister powerRegister;
        /// <summary>
        /// 通道1輸出值
        /// </summary>
        public powerValue ch1OutputValue;
        /// <summary>
        /// 通道2輸出值
        /// </summary>
        public powerValue ch2OutputValue;
        /// <summary>
        /// 通道3輸出值
        /// </summary>
        public powerValue ch3OutputValue;
        /// <summary>
        /// 通道1設置值
        /// </summary>
        public powerValue ch1SetValue;
        /// <summary>
        /// 通道2設置值
        /// </summary>
        public powerValue ch2SetValue;
        /// <summary>
        /// 通道3設置值
        /// </summary>
        public powerValue ch3SetValue;
        /// <summary>
        /// 通道1最大範圍
        /// </summary>
        public powerValue ch1MaxValue;
        /// <summary>
        /// 通道2最大範圍
        /// </summary>
        public powerValue ch2MaxValue;
        /// <summary>
        /// 通道3最大範圍
        /// </summary>
        public powerValue ch3MaxValue;
        /// <summary>
        /// 輸出狀態
        /// </summary>
        public bool ch1OnOff;

        public bool ch2OnOff;

        public bool ch3OnOff;

        /// <summary>
        /// Set only by the int constructor through a byte cast. In the default unchecked context,
        /// only the low 8 bits survive, so 257 becomes 1.
        /// </summary>
        public byte powerAddr;

        public Language language;

        /// <summary>
        /// This field initializer runs before either constructor body, so every instance starts
        /// with 0x01.
        /// </summary>
        public byte powerControl = 0x01;

        public byte overElectricity;

        public byte warningEN;

        public byte warning;

        public Join joinMode;

        public byte command;

        /// <summary>
        /// 默認程序設置
        /// </summary>
        /// <param name="addr">設備地址</param>
        public ProgramPower(int addr)
        {
            //通道最大範圍
            powerAddr = (byte)addr;
            ch1MaxValue = new powerValue(32.0f, 5.0f);
            ch1OnOff = false;
            ch1OutputValue = new powerValue(0.0f, 0.0f);
            ch1SetValue = new powerValue(32.0f, 5.0f, 0.0f, 0.0f);

            ch2MaxValue = new powerValue(32.0f, 5.0f);
            ch2OnOff = false;
            ch2OutputValue = new powerValue(0.0f, 0.0f);
            ch2SetValue = new powerValue(32.0f, 5.0f, 0.0f, 0.0f);

            // Channel 3 has a narrower range, 6 V and 3 A, and its set value uses the same limits.
            ch3MaxValue = new powerValue(6.0f, 3.0f);
            ch3OnOff = false;
            ch3OutputValue = new powerValue(0.0f, 0.0f);
            ch3SetValue = new powerValue(6.0f, 3.0f, 0.0f, 0.0f);
            // Both constructors assign command 32 and the same default join, language, work-state
            // and model values, so the two must be kept in step when defaults change.
            command = 32;
            joinMode = Join.zhengchang;
            language = Language.简体中文;
            overElectricity = 0;
            powerRegister = new PowerRegister();
            programList = new ProgramList();
            model = "PPS3005S";
            software = "V1.0";
            workState = WorkState.CriterionOutput;
        }
        /// <summary>
        /// 默认程序设置
        /// </summary>
        public ProgramPower()
        {
            // Matches the int constructor except that powerAddr is never assigned, so it stays at
            // the byte default of 0.
            ch1MaxValue = new powerValue(32.0f, 5.0f);
            ch1OnOff = false;
            ch1OutputValue = new powerValue(0.0f, 0.0f);
            ch1SetValue = new powerValue(32.0f, 5.0f, 0.0f, 0.0f);

            ch2MaxValue = new powerValue(32.0f, 5.0f);
            ch2OnOff = false;
            ch2OutputValue = new powerValue(0.0f, 0.0f);
            ch2SetValue = new powerValue(32.0f, 5.0f, 0.0f, 0.0f);

            ch3MaxValue = new powerValue(6.0f, 3.0f);
            ch3OnOff = false;
            ch3OutputValue = new powerValue(0.0f, 0.0f);
            ch3SetValue = new powerValue(6.0f, 3.0f, 0.0f, 0.0f);
            command = 32;
            joinMode = Join.zhengchang;
            language = Language.简体中文;
            overElectricity = 0;
            powerRegister = new PowerRegister();
            programList = new ProgramList();
            model = "PPS3005S";
            software = "V1.0";
            workState = WorkState.CriterionOutput;
        }
    }
    /// <summary>
    /// 程序列表
    /// </summary>
    public class ProgramList
    {
    }
    /// <summary>
    /// 功率注册
    /// </summary>
    public class PowerRegister
    {
        /// <summary>
        /// 文件夾
        /// </summary>
        public string fileFolder;
        /// <summary>
        /// 文件名
        /// </summary>
        public string fileName = "PPS3005Register.txt";

        public PowerRegister()
        {
            // SpecialFolder.Personal resolves to the current user's documents folder, so
            // fileFolder depends on the account running the program.
            fileFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }
    }
    /// <summary>
    /// 工作狀態
    /// </summary>
    public enum WorkState
    {
        /// <summary>
        /// The only member, so default(WorkState) equals this value.
        /// </summary>
        CriterionOutput
    }
    /// <summary>
    /// 連接模式
    /// </summary>
    public enum Join
    {
        zhengchang
    }
    /// <summary>
    /// 語言
    /// </summary>
    public enum Language
    {
        简体中文
    }
}
