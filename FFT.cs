using System;

namespace Fennoro
{
    /// <summary>
    /// Pitch of a piece of sound by a fast Fourier transform. The data array holds complex values
    /// as pairs (real part at even, imaginary part at odd indexes), as RolePlay fills it: samples
    /// in the even slots, zeros in the odd ones.
    /// </summary>
    public class FFT
    {
        private double fundamentalFrequency;

        /// <summary>
        /// The strongest frequency found by the last transformForFreq, in cycles per analysed
        /// piece (RolePlay turns it into Hz with the piece's length in milliseconds).
        /// </summary>
        public double FundamentalFrequency
        {
            get { return fundamentalFrequency; }
        }

        /// <summary>
        /// The smallest power of two that is not below n, so n samples always fit.
        /// </summary>
        public uint NearestPowerOf2(uint n)
        {
            uint p = 1;
            while (p < n)
            {
                p <<= 1;
            }
            return p;
        }

        /// <summary>
        /// Transforms the first frequency complex values of data in place (frequency must be a
        /// power of two and data at least twice as long) and finds the strongest bin above 0 and
        /// below frequency / 2. Bin k holds k cycles per frequency samples; the length samples
        /// that were really filled hold k * length / frequency of them.
        /// </summary>
        public void transformForFreq(double[] data, uint length, uint frequency)
        {
            Transform(data, frequency);

            uint strongestBin = 0;
            double strongest = 0;
            for (uint k = 1; k < frequency / 2; k++)
            {
                double re = data[2 * k];
                double im = data[2 * k + 1];
                double magnitude = Math.Sqrt(re * re + im * im);
                if (magnitude > strongest)
                {
                    strongest = magnitude;
                    strongestBin = k;
                }
            }
            fundamentalFrequency = (double)strongestBin * length / frequency;
        }

        //==================================================================

        /// <summary>
        /// In-place radix-2 transform of n complex values: bit-reversal reordering, then the
        /// butterflies.
        /// </summary>
        private void Transform(double[] data, uint n)
        {
            uint j = 0;
            for (uint i = 0; i < n; i++)
            {
                if (i < j)
                {
                    Swap(data, 2 * i, 2 * j);
                    Swap(data, 2 * i + 1, 2 * j + 1);
                }
                uint bit = n >> 1;
                while (bit >= 1 && (j & bit) != 0)
                {
                    j ^= bit;
                    bit >>= 1;
                }
                j |= bit;
            }

            for (uint size = 2; size <= n; size <<= 1)
            {
                double angle = -2 * Math.PI / size;
                double wRe = Math.Cos(angle);
                double wIm = Math.Sin(angle);
                for (uint start = 0; start < n; start += size)
                {
                    double uRe = 1, uIm = 0;
                    for (uint k = 0; k < size / 2; k++)
                    {
                        uint a = 2 * (start + k);
                        uint b = 2 * (start + k + size / 2);
                        double tRe = data[b] * uRe - data[b + 1] * uIm;
                        double tIm = data[b] * uIm + data[b + 1] * uRe;
                        data[b] = data[a] - tRe;
                        data[b + 1] = data[a + 1] - tIm;
                        data[a] += tRe;
                        data[a + 1] += tIm;
                        double nextRe = uRe * wRe - uIm * wIm;
                        uIm = uRe * wIm + uIm * wRe;
                        uRe = nextRe;
                    }
                }
            }
        }

        private void Swap(double[] data, uint a, uint b)
        {
            double t = data[a];
            data[a] = data[b];
            data[b] = t;
        }
    }
}
