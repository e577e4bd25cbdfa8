using System;
using System.IO;
using System.Reflection;
using Target.Properties;
using Xunit;

namespace Target.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainPrintsEachValueOnItsOwnLine()
        {
            MethodInfo entryPoint = typeof(Settings).Assembly.EntryPoint;
            StringWriter output = new StringWriter();
            TextWriter original = Console.Out;
            Console.SetOut(output);
            try
            {
                entryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(original);
            }

            string[] expected = { "1", "1", "True", "1", "True", "True", "2", "False", "" };
            Assert.Equal(string.Join(Environment.NewLine, expected), output.ToString());
        }
    }
}
