using System;
namespace BLL
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
        }
    }
}
