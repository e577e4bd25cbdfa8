/*
 * Two xUnit tests exercise the Target assembly. One runs its entry point with no arguments while
 * Console output goes to a StringWriter, then compares the captured text. The other has 32 threads
 * read Settings.Value at once and checks that all of them get one instance.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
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
            // The finally block restores this writer even if the entry point throws, so later
            // tests do not write into the StringWriter.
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

            // The trailing empty entry makes the joined text end with a newline, so "False" must
            // be followed by a line break.
            string[] expected = { "1", "1", "True", "1", "True", "True", "2", "False", "" };
            Assert.Equal(string.Join(Environment.NewLine, expected), output.ToString());
        }

        [Fact]
        public void SettingsValueGivesEveryThreadTheSameInstance()
        {
            const int count = 32;
            Settings[] seen = new Settings[count];
            Thread[] threads = new Thread[count];
            // The barrier holds every thread until all 32 arrive, so the reads start together.
            using (Barrier barrier = new Barrier(count))
            {
                for (int i = 0; i < count; i++)
                {
                    // Copying i gives each lambda its own index rather than the shared loop
                    // variable.
                    int index = i;
                    threads[i] = new Thread(() =>
                    {
                        barrier.SignalAndWait();
                        seen[index] = Settings.Value;
                    });
                    threads[i].IsBackground = true;
                    threads[i].Start();
                }

                foreach (Thread thread in threads)
                {
                    // A bounded Join makes a hang fail the test instead of stalling the run.
                    Assert.True(thread.Join(TimeSpan.FromSeconds(3)), "a thread reading Settings.Value did not return");
                }
            }

            Assert.NotNull(seen[0]);
            Assert.All(seen, s => Assert.Same(seen[0], s));
        }
    }
}
