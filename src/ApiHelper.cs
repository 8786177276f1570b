/*
 * Sends HTTP requests to remote endpoints and turns the replies into typed objects or a saved
 * file. Post1 posts with HttpClient, while Post, SendRequest and downloadFile use RestSharp. Every
 * method except downloadFile sends SettingUtils.ACCOUNT_TOKEN as the Authorization header. Each
 * method first sets process-wide ServicePointManager options, so the last call made decides them
 * for the whole application. A failed request surfaces as an Exception carrying the reason phrase,
 * transport error or response body.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using RestSharp;
using System.Net;
using System.IO;

namespace LibraryReader
{
    public class ApiHelper
    {
        /// <summary>
        /// Serializes data with Json.NET and posts it. Any 2xx status is deserialized into T; any
        /// other status throws with the reason phrase.
        /// </summary>
        public static async Task<T> Post1<T>(string endpoint, object data)
        {
            ServicePointManager.Expect100Continue = false;
            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.ExpectContinue = false;
                string myContent = JsonConvert.SerializeObject(data);
                StringContent httpContent = new StringContent(myContent);

                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", SettingUtils.ACCOUNT_TOKEN);
                // Blocks until the response arrives; only the body read below is awaited.
                HttpResponseMessage rp = client.PostAsync(endpoint, httpContent).Result;
				if (rp.IsSuccessStatusCode)
				{
					var content = await rp.Content.ReadAsStringAsync();
					return await Task.Run<T>(() => JsonConvert.DeserializeObject<T>(content));
				}
				else throw new Exception(rp.ReasonPhrase);
            }
        }

        /// <summary>
        /// Runs synchronously even though it returns a Task. Only status 200 counts as success
        /// here, so a 201 or 204 reply throws, unlike in Post1.
        /// </summary>
        public static async Task<T> Post<T>(string endpoint, object data)
        {
            // This global switch also overrides the false value that Post1 set, for every request
            // made afterwards.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            var client = new RestClient(endpoint);
            var request = new RestRequest(Method.POST);
            // With ParameterType.RequestBody, RestSharp uses the first argument as the body's
            // content type, so this body is sent as text/plain.
            request.AddParameter("text/plain", CommonFunctions.ConvertResultToString(data), ParameterType.RequestBody);
            request.AddHeader("Authorization", SettingUtils.ACCOUNT_TOKEN);
            request.RequestFormat = DataFormat.Json;

            IRestResponse restResponse = client.Execute(request);
            if (restResponse.StatusCode == HttpStatusCode.OK)
            {
                return JsonConvert.DeserializeObject<T>(restResponse.Content);
            }
            else
            {
                throw new Exception(restResponse.Content);
            }
        }

        public static T SendRequest<T>(string endpoint)
        {
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            var client = new RestClient(endpoint);
            var request = new RestRequest(Method.GET);
            request.AddHeader("Authorization", SettingUtils.ACCOUNT_TOKEN);
            request.RequestFormat = DataFormat.Json;

            IRestResponse response = client.Execute(request);
            // As in Post, only 200 counts as success; otherwise the transport's error or the
            // response body is thrown as the message.
            if (response.StatusCode != HttpStatusCode.OK) throw new Exception(response.ErrorMessage ?? response.Content);
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        public static void downloadFile(string url, string saveFile)
        {
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            var client = new RestClient(url);
            // The resource "integration" is added to the end of url. Unlike the other methods, no
            // Authorization header is sent.
            var request = new RestRequest("integration", Method.GET);
            
            IRestResponse response = client.Execute(request);
            if (response.StatusCode != HttpStatusCode.OK) throw new Exception(response.ErrorMessage ?? response.Content);
            // Creates or overwrites saveFile with the bytes exactly as received.
            File.WriteAllBytes(saveFile, response.RawBytes);
        }
    }
}
