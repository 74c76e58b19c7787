/*
 * xUnit checks that a powerValue setter takes a value equal to or below its ceiling and keeps the
 * old value when the new one is above it. They check that both ProgramPower constructors give the
 * same defaults except for the address, and that channel set values follow each channel's ceiling.
 * They also check where the register file lives.
 */
using System;
using Xunit;

namespace CA19303D11User.Tests
{
    public class PowerValueTests
    {
        [Fact]
        public void ValuesUpToTheCeilingAreTakenAndAboveItRefused()
        {
            // The first two arguments act as the 10 V and 2 A ceilings, and values exactly equal
            // to them are taken, so each limit is inclusive.
            var value = new powerValue(10.0f, 2.0f, 0.0f, 0.0f);
            value.V = 10.0f;
            value.I = 2.0f;
            // 10.5 V and 2.5 A are over the ceilings, so the asserts below still see the 10.0 and
            // 2.0 set just before.
            value.V = 10.5f;
            value.I = 2.5f;
            Assert.Equal(10.0f, value.V);
            Assert.Equal(2.0f, value.I);
        }

        [Fact]
        public void TwoArgumentConstructorHasAFixed32V3ACeiling()
        {
            var value = new powerValue(1.0f, 1.0f);
            value.V = 32.0f;
            value.I = 3.5f;
            Assert.Equal(32.0f, value.V);
            Assert.Equal(1.0f, value.I);
            // 32.5 V is refused and V stays at 32.0, while 3.0 A equals the ceiling and is taken.
            value.V = 32.5f;
            value.I = 3.0f;
            Assert.Equal(32.0f, value.V);
            Assert.Equal(3.0f, value.I);
        }
    }

    public class ProgramPowerTests
    {
        [Fact]
        public void AddressedProgramHasTheDefaults()
        {
            AssertDefaults(new ProgramPower(7), 7);
        }

        [Fact]
        public void ProgramWithoutAddressHasAddressZeroAndTheDefaults()
        {
            AssertDefaults(new ProgramPower(), 0);
        }

        [Fact]
        public void SetValuesTakeUpToEachChannelsCeiling()
        {
            var program = new ProgramPower(1);
            program.ch1SetValue.V = 32.0f;
            program.ch1SetValue.I = 5.0f;
            program.ch2SetValue.V = 32.0f;
            program.ch2SetValue.I = 5.0f;
            // Channel 3 goes to its 6 V and 3 A limits, so the later 6.5 and 3.5 are refused and
            // it keeps 6.0 and 3.0.
            program.ch3SetValue.V = 6.0f;
            program.ch3SetValue.I = 3.0f;
            program.ch3SetValue.V = 6.5f;
            program.ch3SetValue.I = 3.5f;
            Assert.Equal(new[] { 32.0f, 5.0f, 32.0f, 5.0f, 6.0f, 3.0f }, new[] {
                program.ch1SetValue.V, program.ch1SetValue.I,
                program.ch2SetValue.V, program.ch2SetValue.I,
                program.ch3SetValue.V, program.ch3SetValue.I });
        }

        /// <summary>
        /// Both constructor tests share this helper and differ only in the expected address. The
        /// byte parameter lets Assert.Equal compare it directly with powerAddr.
        /// </summary>
        private static void AssertDefaults(ProgramPower program, byte addr)
        {
            Assert.Equal(addr, program.powerAddr);
            Assert.Equal("PPS3005S", program.model);
            Assert.Equal("V1.0", program.software);
            Assert.Equal(WorkState.CriterionOutput, program.workState);
            Assert.Equal(Join.zhengchang, program.joinMode);
            Assert.Equal(Language.简体中文, program.language);
            Assert.Equal(32, program.command);
            Assert.Equal(0x01, program.powerControl);
            Assert.False(program.ch1OnOff || program.ch2OnOff || program.ch3OnOff);
            // new float[6] holds six zeros, so every output reading starts at 0 V and 0 A.
            Assert.Equal(new float[6], new[] {
                program.ch1OutputValue.V, program.ch1OutputValue.I,
                program.ch2OutputValue.V, program.ch2OutputValue.I,
                program.ch3OutputValue.V, program.ch3OutputValue.I });
            Assert.Equal(new[] { 32.0f, 5.0f, 32.0f, 5.0f, 6.0f, 3.0f }, new[] {
                program.ch1MaxValue.V, program.ch1MaxValue.I,
                program.ch2MaxValue.V, program.ch2MaxValue.I,
                program.ch3MaxValue.V, program.ch3MaxValue.I });
        }
    }

    public class PowerRegisterTests
    {
        [Fact]
        public void RegisterFileIsInTheUsersDocumentsFolder()
        {
            var register = new ProgramPower(1).powerRegister;
            // The expected folder comes from the running machine, so this compares against the
            // current user's documents path rather than a fixed string.
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), register.fileFolder);
            Assert.Equal("PPS3005Register.txt", register.fileName);
        }
    }
}
