/*
 * Entry point that hands the application class and the arguments to Common.Application.Run.
 */
using System;
using Common;
using ZENTALIO.Classes;

namespace ZENTALIO {
  static class Program {
    [STAThread]
    static void Main(string[] args) {
      Common.Application.Run(typeof(ZENTALIO.Classes.Application), args);
    }
  }
}
