/*
 * Checks internet access by sending GET requests to three public URLs at once, each limited by a
 * 3-second client timeout, and returning true when any one succeeds. It blocks the caller until it
 * has an answer, running the async work on the thread pool through Task.Run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace solvino.garvotor_easyLicenceCheck
{
    public class NetworkHelper
    {
        public static bool CheckForInternetConnectivity()
        {
            var urls = new[]
            {
                "https://www.github.com",
                "https://www.google.com",
                "https://www.msftconnecttest.com/connecttest.txt"
            };

            return Task.Run(async () =>
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(3) })
                {
                    var tasks = urls.Select(async url =>
                    {
                        try
                        {
                            var response = await client.GetAsync(url);
                            return response.IsSuccessStatusCode || response.StatusCode == System.Net.HttpStatusCode.NoContent;
                        }
                        catch
                        {
                            // Any failure, including a timeout, counts as no connection for that
                            // URL.
                            return false;
                        }
                    }).ToList();

                    // The first successful request returns true without waiting for the others;
                    // false comes only after all three have failed.
                    while (tasks.Count > 0)
                    {
                        Task<bool> completedTask = await Task.WhenAny(tasks);
                        // Reading Result does not block here because WhenAny only returns a
                        // finished task.
                        if (completedTask.Result)
                            return true;
                        tasks.Remove(completedTask);
                    }
                    return false;
                }
            }).GetAwaiter().GetResult();
        }
    }
}
