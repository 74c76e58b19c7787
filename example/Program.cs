/*
 * Builds a program for address 1, sets channel 1 to 12.5 V and 1.2 A, then tries a channel 3
 * voltage above that channel's ceiling. It prints the default identity and mode fields, both
 * channels' set values, channel 3's limits and the full path of the register file.
 */
using System;
using System.IO;

namespace CA19303D11User.Example
{
    /// <summary>
    /// 示例: 默認程序, 通道設置值與註冊文件
    /// </summary>
    class Program
    {
        static void Main()
        {
            var program = new ProgramPower(1);
            program.ch1SetValue.V = 12.5f;
            program.ch1SetValue.I = 1.2f;
            // Above channel 3's 6 V ceiling: refused, the old value stays.
            program.ch3SetValue.V = 7.0f;

            Console.WriteLine("model: {0}, software: {1}, address: {2}", program.model, program.software, program.powerAddr);
            Console.WriteLine("work state: {0}, join mode: {1}, language: {2}", program.workState, program.joinMode, program.language);
            Console.WriteLine("channel 1 set: {0} V, {1} A", program.ch1SetValue.V, program.ch1SetValue.I);
            // This prints the channel 3 values left in place by the refused 7 V assignment.
            Console.WriteLine("channel 3 set: {0} V, {1} A", program.ch3SetValue.V, program.ch3SetValue.I);
            Console.WriteLine("channel 3 range: {0} V, {1} A", program.ch3MaxValue.V, program.ch3MaxValue.I);
            // The folder and the file name are stored apart and joined here with the platform's
            // path separator.
            Console.WriteLine("register file: {0}", Path.Combine(program.powerRegister.fileFolder, program.powerRegister.fileName));
        }
    }
}
