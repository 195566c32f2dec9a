/*
 * Wraps one HttpClient per instance with its own cookie jar, so the session cookie set by the
 * login post carries into every later call made through that instance, and separate instances act
 * as separate browsers. SignIn and Admin create an instance and log in through the JSON login
 * handler. Page, Workbook, Post, PostPage and PostFile then all send through that same client and
 * block on .Result. The form helpers take names and values as alternating arguments.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>A browser's session on the console that ./run.sh test started (CONSOLE_URL).</summary>
    public class ConsoleClient
    {
        private readonly HttpClient client;

        public ConsoleClient()
        {
            // Redirects are not followed, so tests can read a 302 status and its Location header,
            // as the sign-in and rights tests do.
            var handler = new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false };
            client = new HttpClient(handler) { BaseAddress = new Uri(Environment.GetEnvironmentVariable("CONSOLE_URL") ?? "http://127.0.0.1:8080/") };
        }

        public static ConsoleClient SignIn(string account, string password)
        {
            var console = new ConsoleClient();
            // The login answer is JSON with OK and Message; a failed login fails the test and
            // shows the server's Message as the text.
            JObject result = console.Post("session.ashx?action=login", "account", account, "password", password);
            Assert.True((bool)result["OK"], (string)result["Message"]);
            return console;
        }

        public static ConsoleClient Admin()
        {
            // Each call opens a new, separate session.
            return SignIn("admin", "admin");
        }

        public HttpResponseMessage Get(string path)
        {
            return client.GetAsync(path).Result;
        }

        /// <summary>The first sheet of the Excel file that the path downloads, a string array a row.</summary>
        public List<string[]> Workbook(string path)
        {
            HttpResponseMessage response = Get(path);
            // The xlsx media type is checked before parsing, so an HTML error page fails here
            // rather than inside NPOI.
            Assert.Equal("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", response.Content.Headers.ContentType.MediaType);
            var sheet = new NPOI.XSSF.UserModel.XSSFWorkbook(response.Content.ReadAsStreamAsync().Result).GetSheetAt(0);
            var rows = new List<string[]>();
            // LastRowNum is the zero-based index of the last row, hence <=; LastCellNum is one
            // past the last cell index, hence < below.
            for (int i = 0; i <= sheet.LastRowNum; i++)
            {
                var row = sheet.GetRow(i);
                var cells = new string[row.LastCellNum];
                for (int j = 0; j < cells.Length; j++)
                {
                    // Each cell is read as text, so exported numbers are compared as strings such
                    // as "100.50".
                    cells[j] = row.GetCell(j).StringCellValue;
                }
                rows.Add(cells);
            }
            return rows;
        }

        /// <summary>The page's HTML; fails unless it answers 200.</summary>
        public string Page(string path)
        {
            HttpResponseMessage response = Get(path);
            // The body is read before the check so that a non-200 answer shows its body in the
            // failure message.
            string body = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.StatusCode == HttpStatusCode.OK, path + ": " + response.StatusCode + " " + body);
            return body;
        }

        /// <summary>Posts the form (names and values in turn) and reads the JSON answer.</summary>
        public JObject Post(string path, params string[] form)
        {
            return JObject.Parse(PostPage(path, form));
        }

        /// <summary>Posts the form with a text file as multipart/form-data, and reads the JSON answer.</summary>
        public JObject PostFile(string path, string fileField, string fileText, params string[] form)
        {
            var content = new MultipartFormDataContent();
            // form must have an even length; an odd count makes form[i + 1] throw
            // IndexOutOfRangeException.
            for (int i = 0; i < form.Length; i += 2)
            {
                content.Add(new StringContent(form[i + 1]), form[i]);
            }
            // The file part always goes last and is sent with the file name numbers.txt.
            content.Add(new StringContent(fileText), fileField, "numbers.txt");
            return JObject.Parse(client.PostAsync(path, content).Result.Content.ReadAsStringAsync().Result);
        }

        /// <summary>Posts the form and returns the page's HTML.</summary>
        public string PostPage(string path, params string[] form)
        {
            var fields = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < form.Length; i += 2)
            {
                fields.Add(new KeyValuePair<string, string>(form[i], form[i + 1]));
            }
            // Unlike Page, the status is not checked, so refusal and error pages come back as
            // plain HTML.
            return client.PostAsync(path, new FormUrlEncodedContent(fields)).Result.Content.ReadAsStringAsync().Result;
        }
    }
}
