// Stand-in for the CE33 alarm panel, which does not exist on this machine: the frame, both ways,
// as C_Comm.Invia builds it and C_Comm.Ricevi reads it. STX (2), length, payload, checksum, ETX (3);
// a length or payload byte of 2, 3 or 16 goes out after a DLE (16); the checksum byte is written
// unescaped and makes the sum from STX through checksum 0 mod 256.
using System.Collections.Generic;

namespace PanelStandIn
{
    static class Frame
    {
        /// <summary>
        /// Builds the bytes Invia would send for msg: a leading ETX, the frame, and a doubled ETX.
        /// </summary>
        public static byte[] Build(byte[] msg)
        {
            List<byte> tx = new List<byte>();
            tx.Add(3);
            tx.Add(2);  //STX
            byte cks = 2;
            cks += PutDato(tx, (byte)msg.Length);
            foreach (byte b in msg)
            {
                cks += PutDato(tx, b);
            }
            tx.Add((byte)(256 - cks));  //checksum, unescaped
            tx.Add(3);  //ETX
            tx.Add(3);
            return tx.ToArray();
        }

        // Returns what the byte adds to the checksum: the byte, plus 16 when a DLE went before it.
        private static byte PutDato(List<byte> tx, byte dato)
        {
            byte rit = 0;
            if ((dato == 2) || (dato == 3) || (dato == 16))
            {
                tx.Add(16);
                rit = 16;
            }
            tx.Add(dato);
            return (byte)(rit + dato);
        }
    }

    /// <summary>
    /// The state machine of Ricevi, fed one byte at a time. Feed returns true when a frame has
    /// passed its checksum and ended in ETX; Msg and Len then hold its payload.
    /// </summary>
    class Receiver
    {
        private const int BUFFSIZEMSG = 250;

        public byte[] Msg = new byte[BUFFSIZEMSG];
        public int Len;

        private byte cks;
        private int st = 1;
        private bool dle;
        private int Dim;
        private int i;

        public bool Feed(byte carcom)
        {
            cks += carcom;
            switch (st)
            {
                case 1:
                    if (carcom == 2)  // STX
                    {
                        cks = 2;
                        dle = false;
                        st = 2;
                    }
                    break;
                case 2:
                    if ((carcom == 16) && (!dle))
                    {
                        dle = true;
                    }
                    else
                    {
                        dle = false;
                        if ((carcom > BUFFSIZEMSG) || (carcom < 1))
                        {
                            st = 6;
                        }
                        else
                        {
                            Len = carcom;
                            Dim = carcom;
                            i = 0;
                            st = 3;
                        }
                    }
                    break;
                case 3:
                    if ((carcom == 16) && (!dle))
                    {
                        dle = true;
                    }
                    else
                    {
                        dle = false;
                        Msg[i++] = carcom;
                        if (--Dim == 0)
                        {
                            st = 4;
                        }
                    }
                    break;
                case 4:
                    // The checksum byte has been added: a good frame sums to 0.
                    st = (cks == 0) ? 5 : 6;
                    if (st == 6)
                    {
                        Panel.Log("frame dropped: bad checksum");
                    }
                    break;
                case 5:
                    st = 1;
                    if (carcom == 3)
                    {
                        return true;
                    }
                    break;
                case 6:
                    // Skips to the next unescaped ETX.
                    if (dle)
                    {
                        dle = false;
                    }
                    else if (carcom == 16)
                    {
                        dle = true;
                    }
                    else if (carcom == 3)
                    {
                        st = 1;
                    }
                    break;
                default:
                    st = 1;
                    break;
            }
            return false;
        }
    }
}
