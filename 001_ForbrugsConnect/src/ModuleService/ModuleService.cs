/*
 * Fetches a program's property list from an HTTP module service and turns properties of one type
 * into supplier models that carry an endpoint and a name. GetEndpoints calls GetAllByIdAsync with
 * a fixed program code and copies each matching property's value and name into a model. Both
 * methods report exceptions in an error dialog instead of throwing, and return an empty or partly
 * filled result.
 */
using Flurl;
using ForbrugsConnectDAL.Model;
using KonvUiToolbox;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ForbrugsConnect.ModuleService
{
    public static class ModuleService
    {
        public static async Task<IEnumerable<PropertyDto>> GetAllByIdAsync(int programCode)
        {
            try
            {

                // The route is appended as is to the ModuleServiceUrl app setting, so a trailing
                // slash in that setting gives a double slash.
                var baseUri = new Uri(string.Concat(ConfigurationManager.AppSettings["ModuleServiceUrl"], "/ProgramProperty/GetAllPropertiesByCode"));
                // The program code becomes a query parameter; for example, 5 gives ?ProgramCode=5.
                var endpoint = baseUri.SetQueryParams(new { ProgramCode = programCode }, Flurl.NullValueHandling.Remove);
          
                HttpClient client = new HttpClient();
                client.DefaultRequestHeaders.Clear();
                client.DefaultRequestHeaders.Accept.Add
                    (new MediaTypeWithQualityHeaderValue("application/json"));
                // Three credential headers go with each request, next to the JSON Accept header.
                client.DefaultRequestHeaders.Add("api-key", "<API_KEY>");
                client.DefaultRequestHeaders.Add("ClientKey", "<CLIENT_KEY>");
                client.DefaultRequestHeaders.Add("ClientSecret", "<CLIENT_SECRET>");

                
                var response = await client.GetAsync(endpoint);
                var data = new List<PropertyDto>();
                // A non-success status code returns an empty list rather than an error.
                if (response.IsSuccessStatusCode)
                {
                    var result = response.Content.ReadAsStringAsync().Result;
                    data = JsonConvert.DeserializeObject<List<PropertyDto>>(result);
                }

                return data;
            }
            catch (Exception e)
            {
                // Network, URL and JSON errors are shown to the user and then swallowed, so the
                // caller gets an empty sequence.
                Dialogs.ErrorBox(e.Message, "");
                return Enumerable.Empty<PropertyDto>();
            }
        }

        public static async Task<List<LeverandoerModel>> GetEndpoints()
        {
            var leverandoerList = new List<LeverandoerModel>();
            try
            {
                var properties = await GetAllByIdAsync(80218);
                foreach (PropertyDto property in properties)
                {
                    // Only properties with TypeID 73 become models.
                    if (property.TypeID != 73)
                    {
                        continue;
                    }
                    if (property.TypeID == 73)
                    {
                        leverandoerList.Add(new LeverandoerModel { Endpoint = property.Value, Navn = property.PropertyName });
                    }
                }
            }
            catch (Exception e)
            {
                // On failure, any models already added are still returned.
                Dialogs.ErrorBox(e.Message, "");
            }

            return leverandoerList;
        }
    }
}
