using System;
using System.IO;
using System.Runtime.InteropServices; // for StructLayoutAttribute, FieldOffsetAttribute

namespace Fennoro
{
    class MyDictionary
    {
        /// <summary>
        /// Overlays two bytes on a short. lowByte sits at offset 0, so on little-endian Windows
        /// shortValue is lowByte + hiByte * 256.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct BytesToShort
        {
            [FieldOffset(0)]
            public byte lowByte;
            [FieldOffset(1)]
            public byte hiByte;
            [FieldOffset(0)]
            public short shortValue;
        }

        const short WordLenSW3 = 50;
        const short WordRecNoLen = 4;
        const short WordRecLenSW3 = WordLenSW3 + WordRecNoLen + 4;     // word, 2 long integers, \0\0
        const short dscrpRecLenSW3 = 254;
        const short WordLenSW4 = 106;
        const short WordRecLenSW4 = WordLenSW4 + WordRecNoLen + 4;     // same as in SW3 but the maximum length of a term is 53 characters
        const short dscrpRecLenSW4 = 510;

        /// <summary>
        /// Reads strLen UTF-16 little-endian characters, so array must hold at least strLen * 2
        /// bytes or the indexing throws.
        /// </summary>
        private string ByteArrayToUnicodeString(byte[] array, short strLen)
        {
            // a simple (but slow) byte-pair to char conversion

            string result = "";
            BytesToShort myByte = new BytesToShort();

            for (short i = 0; i < strLen * 2; i += 2)
            {
                myByte.shortValue = 0;
                myByte.lowByte = array[i];
                myByte.hiByte = array[i + 1];
                result += (char)myByte.shortValue;
            }

            return result;
        }

        /// <summary>
        /// Reads one 114-byte SW4 record from the current position: a 2-byte character count, 104
        /// bytes of text, then the first and last description record numbers as 4-byte integers.
        /// </summary>
        private WordRecord ReadWordRecord(FileStream wordFile)
        {
            WordRecord result;
            byte[] wordBytes = new byte[WordLenSW4 - 2];            // minus two bytes for the BOM chars
            byte[] number4bytes = new byte[4];
            short len = 0;

            // get the 2-chars count of chars stored in this record
            wordFile.Read(number4bytes, 0, 2);
            // The count is in characters, so the text spans len * 2 bytes of the 104-byte field.
            len = BitConverter.ToInt16(number4bytes, 0);

            // get the word itself...always left aligned and padded with zero by word creator
            wordFile.Read(wordBytes, 0, WordLenSW4 - 2);

            result.Word = SweetLibrary.StrDecode(wordBytes, (short)(len * 2));

            // get record number of the first description paragraph

            wordFile.Read(number4bytes, 0, 4);
            result.BegDscrpRec = BitConverter.ToInt32(number4bytes, 0);  // converts the first four bytes of a 4-byte array

            wordFile.Read(number4bytes, 0, 4);
            result.EndDscrpRec = BitConverter.ToInt32(number4bytes, 0);

            return result;
        }

        public WordRecord ReadWordRecord(FileStream wordFile, int recNo)
        {
            // Record numbers count from zero at the file start, e.g. record 3 starts at byte 3 *
            // 114 = 342.
            wordFile.Seek(recNo * WordRecLenSW4, SeekOrigin.Begin);
            return ReadWordRecord(wordFile);
        }

        /// <summary>
        /// With no open word file, returns an empty word and -1 for both description record
        /// numbers.
        /// </summary>
        public WordRecord ReadWordRecord(int recNo)
        {
            WordRecord result;

            result.Word = "";
            result.BegDscrpRec = -1;
            result.EndDscrpRec = -1;

            if (wordFile != null)
            {
                result = ReadWordRecord(wordFile, recNo);
            }
            return result;
        }

        public struct WordRecord
        {
            public string Word;
            public int BegDscrpRec;
            public int EndDscrpRec;
        }

        // ==========

        public struct DscrpRecord
        {
            public string Txt;
        }

        /// <summary>
        /// A description record is 510 bytes: a 2-byte character count and 508 bytes of text, room
        /// for 254 characters.
        /// </summary>
        private DscrpRecord ReadDescriptionRecord(FileStream dscrpFile)
        {
            DscrpRecord result;
            byte[] dscrpBytes = new byte[dscrpRecLenSW4 - 2];
            byte[] number4bytes = new byte[4];
            short len = 0;

            // get the 2-chars count of chars stored in this record
            dscrpFile.Read(number4bytes, 0, 2);
            len = BitConverter.ToInt16(number4bytes, 0);

            // get the paragraph itself...always left aligned and padded with zero by descr creator
            dscrpFile.Read(dscrpBytes, 0, dscrpRecLenSW4 - 2);

            result.Txt = SweetLibrary.StrDecode(dscrpBytes, (short)(len * 2));

            return result;
        }

        public DscrpRecord ReadDescriptionRecord(FileStream dscrpFile, int recNo)
        {
            // Record 2 starts at byte 2 * 510 = 1020.
            dscrpFile.Seek(recNo * dscrpRecLenSW4, SeekOrigin.Begin);
            return ReadDescriptionRecord(dscrpFile);
        }

        /// <summary>
        /// With no open description file, returns empty text.
        /// </summary>
        public DscrpRecord ReadDescriptionRecord(int recNo)
        {
            DscrpRecord result;

            result.Txt = "";

            if (dscrpFile != null)
            {
                result = ReadDescriptionRecord(dscrpFile, recNo);
            }

            return result;
        }

        private FileStream wordFile;
        private FileStream dscrpFile;
        /// <summary>
        /// FileMode.Open throws if either file is missing.
        /// </summary>
        public void Open()
        {
            wordFile = new FileStream(SweetLibrary.avDataPath + "swd1.rsc", FileMode.Open, FileAccess.Read);
            dscrpFile = new FileStream(SweetLibrary.avDataPath + "swd2.rsc", FileMode.Open, FileAccess.Read);
        }
        public void Close()
        {
            if (wordFile != null)
            {
                wordFile.Close();
            }
            if (dscrpFile != null)
            {
                dscrpFile.Close();
            }
        }

        public int GetNumberOfEntries()
        {
            if (wordFile != null)
            {
                // Record 0 holds the entry count as text rather than a term. Non-numeric text
                // makes Convert.ToInt32 throw FormatException.
                return Convert.ToInt32(ReadWordRecord(wordFile, 0).Word);
            }
            else
            {
                return -1;        // Unable to open file
            }
        }

        /// <summary>
        /// Searches indexes 1..MaxRec but reads file record index + 1, so with MaxRec 100 the first
        /// probe reads record 51. Entries must be sorted in the order string.CompareTo uses, which
        /// is culture-sensitive. Returns a file record number, or -1 when there is no match or no
        /// open file.
        /// </summary>
        public int FindEntry(string word, int MaxRec)
        {
            if (wordFile != null)
            {
                int I, B, E, fndRecord, wrdLen, bkt;
                WordRecord myRecord;
                string tmpWord;

                string tmpRdWord = "", tmpFndWord;

                // Binary Search
                fndRecord = -1;

                // Only dictionary words are uppercased below, so the term must already be
                // uppercase to match.
                tmpFndWord = word.Trim();

                // don't count brackets [  ]  (SW3 only)
                bkt = tmpFndWord.IndexOf("[");
                // A bracket at position 0 is kept. Otherwise only the text before the first
                // bracket counts.
                if (bkt > 0)
                {
                    tmpFndWord = tmpFndWord.Substring(0, bkt);          // up to but not incl bracket
                }

                wrdLen = tmpFndWord.Length;
                B = 1;                       // records in SW4 dict started at one
                E = MaxRec;
                I = (E + B) / 2;

                while (B <= E)
                {
                    // get next record from dict;
                    myRecord = ReadWordRecord(wordFile, I + 1);           // SW4 dictionaries begin at record 1 (i), not 0
                    tmpWord = myRecord.Word;

                    tmpRdWord = tmpWord.Trim().ToUpper();

                    // don't count brackets [  ]  (SW3 only)
                    bkt = tmpRdWord.IndexOf("[");
                    if (bkt > 0)
                    {
                        tmpRdWord = tmpRdWord.Substring(0, bkt);          // up to but not incl bracket
                    }

                    // now, delete blank before up-alpha-x
                    if (wrdLen <= (tmpRdWord.Length - 1))          // let's take an example: BAND & BANDA, bcse end<>0, while compare w/ BANDA succ
                    {
                        // Drops the first character and cuts to the term's length, so matching is
                        // by prefix. For the 4-character term BAND, a 6-character record word
                        // compares its characters 2 to 5.
                        tmpRdWord = tmpRdWord.Substring(1, wrdLen);       // but there is a blank bef char, that s why pos2pos
                    }
                    else
                    {
                        // An empty record word stays empty and sorts below any non-empty term.
                        if (tmpRdWord.Length > 0)
                        {
                            tmpRdWord = tmpRdWord.Substring(1);
                        }
                    }

                    if (tmpFndWord.CompareTo(tmpRdWord) == 0)
                    {
                        fndRecord = I + 1;             // fnd
                        break;
                    }

                    if (tmpFndWord.CompareTo(tmpRdWord) < 0)
                    {
                        E = I - 1;                  // search set is left of mid
                    }
                    else
                    {
                        B = I + 1;                 // search set is right of mid
                    }

                    I = (E + B) / 2;
                }

                if (fndRecord == -1)
                {
                    return fndRecord;
                }

                // recur backwards
                I = fndRecord - 1;

                // make sure in bounds happens when 1 or hasn't entered loop
                if (I >= 1)
                {
                    myRecord = ReadWordRecord(wordFile, I);
                    tmpWord = myRecord.Word;
                    tmpRdWord = tmpWord.Trim().ToUpper();

                    // don't count brackets [  ]  (SW3 only)
                    bkt = tmpRdWord.IndexOf("[");
                    if (bkt > 0)
                    {
                        tmpRdWord = tmpRdWord.Substring(0, bkt);          // up to but not incl bracket
                    }

                    // now, delete blank before up-alpha-x
                    if (wrdLen <= (tmpRdWord.Length - 1))
                    {
                        tmpRdWord = tmpRdWord.Substring(1, wrdLen);       // but there is a blank bef char
                    }
                    else
                    {
                        tmpRdWord = tmpRdWord.Length > 0 ? tmpRdWord.Substring(1) : tmpRdWord;
                    }
                }

                // Walks to lower record numbers while the normalized word still equals the term.
                // fndRecord keeps the lowest record number that matched.
                while ((I >= 1) && (tmpFndWord.CompareTo(tmpRdWord) == 0))
                {
                    fndRecord = I;           // remember last find
                    I = I - 1;

                    if (I >= 1)
                    {
                        myRecord = ReadWordRecord(wordFile, I);
                        tmpWord = myRecord.Word;
                        tmpRdWord = tmpWord.Trim().ToUpper();

                        // don't count brackets [  ]  (SW3 only)
                        bkt = tmpRdWord.IndexOf("[");
                        if (bkt > 0)
                        {
                            tmpRdWord = tmpRdWord.Substring(0, bkt);          // up to but not incl bracket
                        }

                        // now, delete blank before up-alpha-x
                        if (wrdLen <= (tmpRdWord.Length - 1))
                        {
                            tmpRdWord = tmpRdWord.Substring(1, wrdLen);       // but there is a blank bef char
                        }
                        else
                        {
                            tmpRdWord = tmpRdWord.Length > 0 ? tmpRdWord.Substring(1) : tmpRdWord;
                        }
                    }         // if
                }            // while

                return fndRecord;
            }
            else
            {
                return -1;   // Unable to open file
            }
        }

    }            // class
}
