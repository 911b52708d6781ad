/*
 * Creates Gitea users through the admin REST API, using admin credentials read from an encrypted
 * file. GetAdmin loads the admin name and password into read-only SecureStrings. CreateUser turns
 * them into a Basic authorization header, posts the new user with a generated password, and
 * records the user through GTDbWorker only on success.
 */
using NLog;
using Shared.Util;
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace TELLAREX.Worker.Git;

internal static class GTGitUserUtil
{
    private static readonly Logger Logger = LogManager.GetLogger(typeof(App).ToString());

    /// <summary>
    /// Hashes the UTF-8 bytes with SHA-512 and writes each byte as two lowercase hex digits, so the
    /// result is always 128 characters long.
    /// </summary>
    public static string ComputeSha256Hash(string rawData)
    {
        using var sha256Hash = System.Security.Cryptography.SHA512.Create();
        // ComputeHash - returns byte array  
        var bytes = sha256Hash.ComputeHash(Encoding.UTF8.GetBytes(rawData));

        // Convert byte array to a string   
        var builder = new StringBuilder();
        foreach (var t in bytes)
        {
            builder.Append(t.ToString("x2"));
        }
        return builder.ToString();
    }

    public static string ConvertToUnsecureString(SecureString secureString)
    {
        if (secureString == null)
        {
            throw new ArgumentNullException(nameof(secureString));
        }

        // The secret is copied into an unmanaged BSTR and read back as a managed string. The BSTR
        // is zeroed and freed in finally, even if reading fails.
        var unmanagedString = IntPtr.Zero;

        try
        {
            unmanagedString = Marshal.SecureStringToBSTR(secureString);
            return Marshal.PtrToStringBSTR(unmanagedString);
        }
        finally
        {
            Marshal.ZeroFreeBSTR(unmanagedString);
        }
    }

    public static void CreateUser(string baseUrl, string newUsername, SecureString username, SecureString pwd, string targetDir)
    {
        using var httpClient = new HttpClient();

        // Basic authentication encodes name:password as ASCII and then as Base64.
        var authenticationBytes = Encoding.ASCII.GetBytes(ConvertToUnsecureString(username) + ":" + ConvertToUnsecureString(pwd));

        httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(authenticationBytes));
        httpClient.DefaultRequestHeaders.Add("Accept", "application/json");


        var url = baseUrl + "/api/v1/admin/users";
        // The password is 25 random alphanumeric characters hashed to 128 hex characters. That hex
        // string is both sent to the server and stored in the database.
        var passPhrase = GenerateRandomAlphanumericString(25);
        passPhrase = ComputeSha256Hash(passPhrase);

        var email = newUsername + "@gardenor.local";
        // Values are concatenated into the JSON without escaping, so newUsername must not contain
        // quotes or backslashes.
        var content = new StringContent("{\"email\": \"" + email + "\", \"full_name\": \"GARDENOR Admin\", \"login_name\": \"" + newUsername + "\", \"restricted\": false, \"username\": \"" + newUsername + "\", \"must_change_password\": false, \"password\": \"" + passPhrase + "\" }", Encoding.UTF8, "application/json");

        // .Result blocks until the response arrives. The response is logged, and the database
        // record is written only when the server accepted the user.
        using var response = httpClient.PostAsync(url, content).Result;
        Logger.Info(response);
        if (!response.IsSuccessStatusCode)
        {
            Logger.Error("Git user " + newUsername + " was not created: " + response.StatusCode);
            return;
        }

        GTDbWorker.CreateGitUser(newUsername, "Created by TELLAREX", passPhrase, email, targetDir);

    }

    public static string GenerateRandomAlphanumericString(int length)
    {
        const string allowedChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
        var result = new char[length];

        for (var i = 0; i < length; i++)
        {
            // RandomNumberGenerator.GetInt32 picks each character uniformly from the 62 allowed
            // ones; a length of 0 gives an empty string.
            result[i] = allowedChars[System.Security.Cryptography.RandomNumberGenerator.GetInt32(allowedChars.Length)];
        }

        return new string(result);
    }

    /// <summary>
    /// Reads git_latest\.auth, where the first line is the user name and the second the password. A
    /// file with fewer than two lines throws IndexOutOfRangeException.
    /// </summary>
    public static void GetAdmin(out SecureString username, out SecureString pwd)
    {
        var authFile = Path.Combine(GTAppUtil.GetInstallDepot(), "git_latest", ".auth");

        username = new SecureString();
        pwd = new SecureString();

        try
        {
            // The file is decrypted with EFS for reading and encrypted again afterwards. A failure
            // in either step is only logged, so reading proceeds either way.
            File.Decrypt(authFile);
        }
        catch (Exception e)
        {
            Logger.Error(e.Message);
            Logger.Debug(e);
        }

        var lines = File.ReadAllLines(authFile);

        try
        {
            File.Encrypt(authFile);
        }
        catch (Exception e)
        {
            Logger.Error(e.Message);
            Logger.Debug(e);
        }

        foreach (var c in lines[0])
        {
            username.AppendChar(c);
        }

        // Made read-only so callers cannot change the credentials.
        username.MakeReadOnly();

        foreach (var c in lines[1])
        {
            pwd.AppendChar(c);
        }

        pwd.MakeReadOnly();

        // The array slots are cleared once their characters are copied into the SecureStrings.
        lines[0] = null;
        lines[1] = null;
    }
}
