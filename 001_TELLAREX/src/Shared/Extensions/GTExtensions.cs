/*
 * Small extension helpers: filling a ConcurrentQueue from a sequence, writing a variable name in
 * PTC or Windows syntax, and string checks and clean-ups. Several of them hand over to GTLangUtil,
 * GTFileUtil and GTVersionUtil.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Shared.i18n;
using Shared.Util;

namespace Shared.Extensions;

public static class GTExtensions
{
    public static void AddRange<T>(this ConcurrentQueue<T> queue, IEnumerable<T> items)
    {
        // Items are enqueued one at a time, so other threads can see the queue partly filled.
        foreach (var item in items)
        {
            queue.Enqueue(item);
        }
    }

    /// <summary>
    /// PTC configuration syntax: "GARDENOR_ROOT_DIR" becomes "$GARDENOR_ROOT_DIR".
    /// </summary>
    public static string AsPtcEnv(this string name)
    {
        return "$" + name;
    }

    /// <summary>
    /// Windows syntax: "GARDENOR_ROOT_DIR" becomes "%GARDENOR_ROOT_DIR%".
    /// </summary>
    public static string AsSystemEnv(this string name)
    {
        return "%" + name + "%";
    }

    public static string GetTranslation(this string key, params object[] args)
    {
        return GTLangUtil.GetTranslation(key, args);
    }

    public static bool IsEmpty(this string value)
    {
        return string.IsNullOrEmpty(value);
    }

    public static bool IsValidPath(this string path)
    {
        // Null or empty is invalid. Otherwise a single character from Path.GetInvalidPathChars
        // anywhere makes the whole path invalid.
        return !path.IsEmpty() && path.IndexOfAny(Path.GetInvalidPathChars()) < 0;
    }

    public static string NormalizePath(this string path)
    {
        return GTFileUtil.NormalizePath(path);
    }

    /// <summary>
    /// Keeps letters, digits, '_' and '.'.
    /// </summary>
    public static string RemoveSpecialCharacters(this string value)
    {
        // Every other character is dropped, including spaces and non-ASCII letters: "Bauteil-ä
        // 1.prt" becomes "Bauteil1.prt".
        return Regex.Replace(value, "[^a-zA-Z0-9_.]", string.Empty);
    }

    public static string RemoveSpecialCharactersWithReplace(this string value, char replacement)
    {
        // Uses the same character class, but each unwanted character becomes one replacement, so
        // the length is kept: "a b-c" with '_' gives "a_b_c".
        return Regex.Replace(value, "[^a-zA-Z0-9_.]", replacement.ToString());
    }

    public static bool StartsNotWith(this string value, string start)
    {
        return !value.StartsWith(start);
    }

    public static long VersionToLong(this string version)
    {
        return GTVersionUtil.VersionToLong(version);
    }
}
