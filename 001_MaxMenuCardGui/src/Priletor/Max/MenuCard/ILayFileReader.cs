using System;
using System.Drawing;

namespace Priletor.Max.MenuCard
{
    /// <summary>Reads the values of a max menu card layout one after the other</summary>
    internal interface ILayFileReader : IDisposable
    {
        Rectangle LoadRect();

        string ReadLine(bool trim = true);

        string ReadVBString();

        bool ReadBool();

        Color ReadColor();

        float ReadFloat();
    }
}
