/*
 * Runs a fixed sequence that raises and catches an exception, renames the current thread, passes
 * values through private Check helpers, calls printers closed over int and bool, then forces a
 * garbage collection. Helper results go into locals that are not read again, and the printers
 * share no state.
 */
using System;
using System.Threading;
using System.Diagnostics;

namespace Target
{
    class MainClass
    {
        private static int MyStaticInt = 10;
        private const int MyConstInt = 5;
        private const string MyFrozenString = "Freeze!";

        static void Main(string[] args)
        {
            try
            {
                throw new ArgumentNullException();
            }
            catch (ArgumentNullException e)
            {
                Debug.WriteLine(e);
            }
            catch (ArgumentException e)
            {
                Debug.WriteLine(e);
            }

            Thread t = Thread.CurrentThread;
            // A thread's Name can be set only once; a second assignment on the same thread throws
            // InvalidOperationException.
            t.Name = "My New Thread Name";

            int returnedStaticVal = CheckStaticInt(MyStaticInt);
            int returnedVal = CheckInt(MyConstInt);
            string returnedString = CheckString("mystringvalue");
            object returnedObject = CheckBoxing(1);
            string[] originalArray = new string[] { "Moe", "Larry", "Curly" };
            string[] reverseArray = CheckSzArray(originalArray);

            Printer1<int> p1 = new Printer1<int>();
            Printer1<bool> p2 = new Printer1<bool>();
            p1.Print(1);
            p1.PrintSideways(1, "portrait");
            p2.Print(true);
            p1.PrintSideways(1, -1);
            p2.PrintSideways(true, "landscape");
            p2.PrintSideways(true, -1);

            Printer2<int> p3 = new Printer2<int>();
            Printer2<bool> p4 = new Printer2<bool>();
            p3.Print(2);
            p4.Print(false);

            GC.Collect();
        }

        private static int CheckStaticInt(int intparam)
        {
            // Postfix increment yields the original value, so 10 in gives 10 out; the increment
            // changes only the local parameter and MyStaticInt keeps its value.
            return intparam++;
        }
        private static int CheckInt(int intparam)
        {
            return intparam;
        }
        private static string CheckString(string mystringparam)
        {
            return mystringparam.ToUpper();
        }
        private static object CheckBoxing(object obj)
        {
            return 1;
        }
        private static string[] CheckSzArray(string[] array)
        {
            // Fills from the back: for {Moe, Larry, Curly}, index 0 goes to slot 2, giving {Curly,
            // Larry, Moe}; an empty array yields an empty one.
            string[] reversedArray = new string[array.Length];
            int reversedIndex = array.Length - 1;
            for (int i = 0; i < array.Length; i++)
            {
                reversedArray[reversedIndex] = array[i];
                reversedIndex--;
            }
            return reversedArray;
        }
    }

    interface IPrinter<T>
    {
        void Print(T target);
    }

    class Printer1<T> : IPrinter<T>
    {
        public virtual void Print(T target)
        {
            Console.WriteLine(target.ToString());
        }

        /// <summary>
        /// S is inferred from the second argument, so Main closes it over both string and int.
        /// </summary>
        public void PrintSideways<S>(T target, S direction)
        {
            Console.WriteLine(target.ToString());
        }
    }

    class Printer2<T> : IPrinter<T>
    {
        public virtual void Print(T target)
        {
            Console.WriteLine(target.ToString());
        }
    }
}
