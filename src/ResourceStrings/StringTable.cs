/*
 * Keeps a set of strings as one byte array that the static constructor unscrambles in place by XOR
 * with each byte's index and the constant 170, then hands them out as UTF-8 slices. Each getter
 * checks its own slot in StringCache and, on a miss, calls DecodeString with a fixed offset and
 * byte length, which stores the result so later calls return the cached string.
 * ActionContextFactory uses two of these strings for its missing-configuration warning and
 * ActionServiceConfiguration uses one as its service name.
 */
namespace ResourceStrings {
    internal class StringTable {
        /// <summary>
        /// Scrambled only until the static constructor finishes; from then on every byte holds its
        /// unscrambled value and strings are sliced straight from it.
        /// </summary>
        internal static byte[] EncodedData;
        /// <summary>
        /// One slot per getter, 39 in all, indexes 0 through 38; a null slot means that string has
        /// not been decoded yet.
        /// </summary>
        internal static string[] StringCache;

        /// <summary>
        /// Offset and length count bytes, not characters, so a length covers the string's UTF-8
        /// encoding rather than its character count.
        /// </summary>
        private static string DecodeString(int index, int offset, int length) {
            string value = System.Text.Encoding.UTF8.GetString(EncodedData, offset, length);
            // Caching before returning lets the getter's null-coalescing check hit next time; two
            // threads missing at once each decode and store the same text.
            StringCache[index] = value;
            return value;
        }

        public static string GetResourceString00() {
            // Entry 0 covers bytes 0 through 13; every later entry starts exactly where the one
            // before it ends, so offsets are a running sum of lengths.
            return StringCache[0] ?? DecodeString(0, 0, 14);
        }

        public static string GetResourceString01() {
            // Offset 14 is 0 + 14, the end of entry 0; its 15 bytes end before 29.
            return StringCache[1] ?? DecodeString(1, 14, 15);
        }

        public static string GetResourceString02() {
            return StringCache[2] ?? DecodeString(2, 29, 6);
        }

        public static string GetResourceString03() {
            // 17 bytes from 35, which is 29 + 6 from the entry before.
            return StringCache[3] ?? DecodeString(3, 35, 17);
        }

        public static string GetResourceString04() {
            return StringCache[4] ?? DecodeString(4, 52, 3);
        }

        public static string GetResourceString05() {
            // 26 bytes from 55, ending where entry 6 starts at 81.
            return StringCache[5] ?? DecodeString(5, 55, 26);
        }

        public static string GetResourceString06() {
            // 76 bytes from 81; 81 + 76 = 157 is entry 7's offset.
            return StringCache[6] ?? DecodeString(6, 81, 76);
        }

        public static string GetResourceString07() {
            // Passed alongside entry 16 in the warning ActionContextFactory logs when no
            // configuration matches a name.
            return StringCache[7] ?? DecodeString(7, 157, 7);
        }

        public static string GetResourceString08() {
            return StringCache[8] ?? DecodeString(8, 164, 20);
        }

        public static string GetResourceString09() {
            return StringCache[9] ?? DecodeString(9, 184, 7);
        }

        public static string GetResourceString10() {
            // 25 bytes from 191; 191 + 25 = 216 begins entry 11.
            return StringCache[10] ?? DecodeString(10, 191, 25);
        }

        public static string GetResourceString11() {
            return StringCache[11] ?? DecodeString(11, 216, 26);
        }

        public static string GetResourceString12() {
            return StringCache[12] ?? DecodeString(12, 242, 24);
        }

        public static string GetResourceString13() {
            // 15 bytes from 266, following entry 12's 24 bytes from 242.
            return StringCache[13] ?? DecodeString(13, 266, 15);
        }

        public static string GetResourceString14() {
            return StringCache[14] ?? DecodeString(14, 281, 6);
        }

        public static string GetResourceString15() {
            return StringCache[15] ?? DecodeString(15, 287, 15);
        }

        public static string GetResourceString16() {
            // The other string in that missing-configuration warning: 79 bytes from 302 through
            // 380.
            return StringCache[16] ?? DecodeString(16, 302, 79);
        }

        public static string GetResourceString17() {
            return StringCache[17] ?? DecodeString(17, 381, 7);
        }

        public static string GetResourceString18() {
            return StringCache[18] ?? DecodeString(18, 388, 12);
        }

        public static string GetResourceString19() {
            // 76 bytes from 400; 400 + 76 = 476 is where entry 20 begins.
            return StringCache[19] ?? DecodeString(19, 400, 76);
        }

        public static string GetResourceString20() {
            return StringCache[20] ?? DecodeString(20, 476, 27);
        }

        public static string GetResourceString21() {
            return StringCache[21] ?? DecodeString(21, 503, 19);
        }

        public static string GetResourceString22() {
            // 64 bytes from 522, ending before entry 23 at 586.
            return StringCache[22] ?? DecodeString(22, 522, 64);
        }

        public static string GetResourceString23() {
            return StringCache[23] ?? DecodeString(23, 586, 4);
        }

        public static string GetResourceString24() {
            return StringCache[24] ?? DecodeString(24, 590, 11);
        }

        public static string GetResourceString25() {
            return StringCache[25] ?? DecodeString(25, 601, 12);
        }

        public static string GetResourceString26() {
            // 26 bytes from 613; 613 + 26 = 639 starts entry 27.
            return StringCache[26] ?? DecodeString(26, 613, 26);
        }

        public static string GetResourceString27() {
            return StringCache[27] ?? DecodeString(27, 639, 29);
        }

        public static string GetResourceString28() {
            return StringCache[28] ?? DecodeString(28, 668, 4);
        }

        public static string GetResourceString29() {
            return StringCache[29] ?? DecodeString(29, 672, 11);
        }

        public static string GetResourceString30() {
            // 38 bytes from 683, ending before entry 31 at 721.
            return StringCache[30] ?? DecodeString(30, 683, 38);
        }

        public static string GetResourceString31() {
            return StringCache[31] ?? DecodeString(31, 721, 45);
        }

        public static string GetResourceString32() {
            return StringCache[32] ?? DecodeString(32, 766, 29);
        }

        public static string GetResourceString33() {
            return StringCache[33] ?? DecodeString(33, 795, 19);
        }

        public static string GetResourceString34() {
            // 48 bytes from 814; 814 + 48 = 862 starts entry 35.
            return StringCache[34] ?? DecodeString(34, 814, 48);
        }

        public static string GetResourceString35() {
            return StringCache[35] ?? DecodeString(35, 862, 19);
        }

        public static string GetResourceString36() {
            return StringCache[36] ?? DecodeString(36, 881, 17);
        }

        public static string GetResourceString37() {
            // Supplies ActionServiceConfiguration's ServiceName: 13 bytes from 898, ending before
            // 911.
            return StringCache[37] ?? DecodeString(37, 898, 13);
        }

        public static string GetResourceString38() {
            // Last entry: 19 bytes from 911, so the strings occupy offsets 0 through 929.
            return StringCache[38] ?? DecodeString(38, 911, 19);
        }

        static StringTable() {
            // Sized to match the 39 getters, each of which indexes its own slot.
            StringCache = new string[39];
            EncodedData = new byte[] { 235, 200, 220, 192, 193, 193, 255, 200, 208, 213, 201, 194, 195, 212, 233, 196, 212, 210, 222, 220, 205, 203, 234, 216, 192, 192, 217, 222, 216, 243, 231, 221, 235, 249, 248, 197, 231, 237, 254, 236, 240, 250, 208, 243, 233, 247, 225, 247, 238, 242, 253, 234, 223, 239, 245, 209, 251, 241, 226, 240, 228, 238, 198, 240, 141, 130, 155, 157, 139, 157, 137, 137, 161, 130, 140, 141, 132, 134, 135, 142, 137, 186, 155, 141, 151, 144, 146, 190, 157, 157, 150, 152, 145, 130, 134, 148, 190, 162, 167, 167, 158, 189, 163, 181, 187, 227, 173, 168, 181, 180, 173, 171, 189, 251, 245, 249, 139, 177, 189, 191, 190, 182, 240, 165, 185, 247, 166, 176, 77, 66, 91, 93, 75, 93, 12, 65, 75, 65, 82, 64, 84, 94, 4, 2, 65, 11, 69, 30, 30, 94, 95, 73, 91, 92, 94, 66, 75, 118, 87, 65, 99, 100, 102, 122, 76, 90, 69, 65, 70, 92, 65, 66, 82, 78, 75, 75, 69, 72, 93, 75, 72, 86, 95, 88, 91, 125, 100, 116, 120, 99, 103, 92, 36, 63, 45, 59, 47, 44, 56, 36, 45, 45, 63, 51, 35, 43, 37, 60, 37, 56, 42, 60, 63, 43, 57, 57, 60, 28, 4, 24, 16, 30, 23, 20, 62, 34, 39, 39, 15, 44, 56, 36, 45, 45, 20, 51, 47, 32, 35, 32, 40, 40, 17, 55, 42, 58, 46, 60, 49, 39, 57, 62, 56, 22, 55, 33, 195, 196, 198, 253, 220, 198, 203, 202, 199, 209, 244, 243, 231, 233, 247, 236, 238, 242, 247, 247, 225, 241, 253, 240, 247, 129, 251, 231, 197, 134, 218, 244, 233, 255, 225, 230, 224, 212, 247, 189, 255, 222, 174, 250, 183, 250, 209, 235, 251, 249, 244, 252, 190, 235, 243, 189, 244, 250, 254, 245, 182, 246, 250, 181, 171, 136, 156, 128, 129, 129, 175, 130, 140, 133, 137, 134, 147, 149, 133, 145, 147, 148, 150, 217, 152, 144, 142, 221, 213, 136, 192, 140, 209, 219, 212, 129, 162, 174, 232, 168, 173, 187, 165, 162, 172, 227, 163, 160, 168, 224, 176, 229, 184, 190, 248, 169, 187, 173, 186, 178, 160, 190, 181, 181, 248, 146, 172, 176, 73, 94, 92, 76, 122, 125, 101, 106, 101, 102, 114, 126, 98, 102, 112, 100, 111, 85, 89, 91, 82, 90, 28, 73, 93, 19, 86, 88, 88, 83, 20, 84, 100, 43, 65, 103, 122, 106, 98, 121, 65, 108, 110, 103, 111, 96, 113, 119, 123, 111, 113, 118, 112, 63, 122, 114, 96, 51, 55, 106, 38, 106, 51, 57, 74, 5, 7, 73, 15, 12, 24, 4, 13, 13, 64, 22, 15, 11, 8, 69, 24, 30, 88, 9, 27, 13, 26, 18, 0, 30, 21, 21, 51, 15, 17, 22, 63, 63, 33, 39, 41, 111, 5, 35, 54, 38, 46, 53, 124, 103, 99, 62, 106, 38, 127, 121, 37, 110, 33, 20, 28, 26, 4, 24, 23, 27, 11, 28, 228, 255, 237, 231, 250, 240, 226, 236, 239, 230, 245, 207, 199, 197, 200, 192, 154, 207, 215, 153, 206, 218, 206, 219, 221, 193, 221, 145, 223, 217, 192, 208, 228, 255, 168, 174, 245, 191, 241, 170, 162, 226, 243, 161, 232, 232, 164, 245, 255, 233, 254, 246, 236, 242, 249, 239, 178, 251, 241, 226, 182, 245, 241, 240, 132, 203, 137, 154, 157, 134, 139, 131, 135, 135, 142, 148, 138, 139, 167, 170, 180, 175, 189, 161, 170, 160, 183, 184, 171, 160, 164, 176, 164, 163, 171, 180, 137, 159, 129, 134, 128, 142, 175, 185, 171, 172, 174, 225, 225, 188, 244, 184, 253, 251, 157, 161, 187, 188, 169, 169, 187, 189, 183, 241, 173, 230, 169, 135, 111, 104, 122, 108, 111, 123, 105, 105, 125, 109, 97, 119, 111, 96, 101, 113, 115, 116, 118, 102, 109, 107, 125, 105, 119, 108, 121, 117, 102, 118, 115, 112, 75, 91, 88, 69, 71, 76, 77, 89, 75, 76, 78, 64, 101, 115, 109, 106, 116, 59, 99, 41, 99, 63, 117, 110, 50, 126, 121, 98, 101, 126, 122, 114, 74, 31, 0, 12, 78, 20, 93, 16, 66, 19, 18, 14, 22, 2, 22, 17, 3, 45, 25, 21, 23, 27, 29, 9, 29, 1, 80, 86, 13, 71, 9, 82, 106, 45, 41, 32, 34, 42, 40, 109, 54, 44, 96, 55, 39, 43, 45, 33, 59, 47, 61, 121, 31, 60, 40, 52, 61, 61, 112, 42, 103, 42, 21, 54, 222, 194, 199, 199, 142, 212, 156, 208, 130, 202, 211, 129, 199, 203, 214, 192, 219, 223, 193, 153, 204, 202, 210, 211, 219, 221, 215, 226, 194, 214, 198, 193, 227, 229, 239, 169, 207, 236, 248, 228, 237, 237, 160, 250, 182, 250, 209, 235, 251, 249, 244, 252, 190, 235, 243, 189, 244, 250, 254, 245, 182, 246, 247, 225, 131, 132, 134, 201, 157, 155, 141, 153, 135, 195, 148, 142, 198, 130, 138, 129, 218, 148, 150, 217, 152, 144, 142, 221, 155, 151, 208, 138, 198, 138, 181, 150, 190, 162, 167, 167, 238, 138, 190, 191, 173, 177, 165, 165, 252, 231, 191, 245, 167, 154, 187, 173, 183, 176, 178, 253, 151, 189, 180, 180, 178, 237, 244, 174, 26, 86, 105, 74, 90, 70, 67, 67, 113, 70, 82, 87, 79, 68, 65, 108, 116, 114, 108, 112, 127, 115, 99, 124, 113, 103, 121, 126, 120, 104, 122, 116, 71, 78 };
            // A static constructor runs once, before any static member is first used, so getters
            // never see scrambled bytes and the pass is never repeated; since XOR with the same
            // key undoes itself, a second pass would restore the scrambled values.
            for (int i = 0; i < EncodedData.Length; i++) {
                // The XOR is computed as an int and the cast keeps only its low 8 bits, so from
                // index 256 on the index part of the key repeats every 256 bytes.
                EncodedData[i] = (byte)(EncodedData[i] ^ i ^ 170);
            }
        }
    }
}
