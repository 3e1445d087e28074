/*
 * Converts strings by XOR-ing each character with a key. SERT uses one integer key and answers
 * only callers from its own assembly, while the two XorWithKey methods repeat a string key across
 * the text.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

internal class Module1
{
    [DllImport("kernel32.dll", EntryPoint = "VirtualProtect")]
    private static unsafe extern bool VirtualProtect(byte* address, int size, uint newProtect, ref uint oldProtect);

    /// <summary>
    /// Casting back to char keeps only the low 16 bits of the result, so 'A' (65) with key 1 gives
    /// '@' (64); callers from another assembly get null.
    /// </summary>
    public static string SERT(string text, int key)
    {
        if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
        {
            StringBuilder builder = new StringBuilder();
            for (int index = 0; index < text.Length; ++index)
            {
                builder.Append((char)(text[index] ^ key));
            }
            return builder.ToString();
        }
        else
            return null;
    }

    public static string XorWithKey(string text, string key)
    {
        StringBuilder result = new StringBuilder();
        // Key characters cycle, so text of length 3 with key "AB" uses A, B, A; an empty key
        // throws on non-empty text, and applying the same key twice restores the original.
        for (int index = 0; index < text.Length; ++index)
        {
            char keyChar = key[index % key.Length];
            result.Append((char)(text[index] ^ keyChar));
        }
        return result.ToString();
    }

    public static string XorWithKey2(string text, string key)
    {
        // Same computation as XorWithKey.
        StringBuilder result = new StringBuilder();
        for (int index = 0; index < text.Length; ++index)
        {
            char keyChar = key[index % key.Length];
            result.Append((char)(text[index] ^ keyChar));
        }
        return result.ToString();
    }
}
