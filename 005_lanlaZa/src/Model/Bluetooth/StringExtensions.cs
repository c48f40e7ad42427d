/*
 * Turns each character into "0x" plus its code as uppercase hex, space-separated. "AB" becomes
 * "0x41 0x42".
 */
using System;
using System.Text;

namespace lanlaZa.Model.Bluetooth {
  public static class StringExtensions {
    public static string ToHex(this string input) {
      StringBuilder hex = new StringBuilder();
      foreach(char ch in input) {
        hex.AppendFormat("0x{0:X2} ", (int)ch);
      }
      return hex.ToString().Trim();
    }
  }
}
