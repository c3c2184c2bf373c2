using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BelneTo.DEM.Tests
{
    /// <summary>
    /// Templates and beneficiaries: the bank's and the user's own beneficiaries, a new one, its
    /// photo and its deletion.
    /// </summary>
    [Collection("Phone")]
    public class BeneficiaryJobTests : IClassFixture<BankServerFixture>
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
        private readonly BankServerFixture bank;

        public BeneficiaryJobTests(BankServerFixture bank)
        {
            this.bank = bank;
        }

        [Fact]
        public async Task TheListsShowTheBeneficiariesANewOneIsSavedOnceComplete_GetsAPhotoAndIsDeleted()
        {
            using var phone = new Phone();
            phone.LogIn();
            phone.Do("menu");
            phone.Do("tap Payments");
            phone.ShowWhen("Templates and beneficiaries", Wait);
            phone.Do("item 14");
            phone.ShowWhen("My templates", Wait);

            phone.Do("tap <");
            string bankList = phone.ShowWhen("Tax Office Lindenfeld", Wait);
            Assert.Contains("1. City Utilities | Power Street 1 | ZZ330000000000000777", bankList);
            phone.Do("item 2");
            string bankDetails = phone.ShowWhen("== TemplateBeneficiaryDetailPage", Wait);
            Assert.Contains("Beneficiary name | Lindenfeld Water Works", bankDetails);
            Assert.Contains("button: [PAY TO ACCOUNT]", bankDetails);
            phone.Do("back");

            phone.Do("tap >");
            phone.Do("tap >");
            string mine = phone.ShowWhen("Lindenfeld Tennis Club", Wait);
            Assert.Contains("label: My beneficiaries", mine);
            Assert.Contains("1. Maria Horvat | Elm Street 7 | 300000000000000404", mine);
            phone.Do("item 1");
            string details = phone.ShowWhen("== TemplateBeneficiaryDetailPage", Wait);
            Assert.Contains("City | Lindenfeld", details);
            Assert.Contains("E-mail address | maria.horvat@mail.example", details);
            phone.Do("back");

            // The city left empty and a short account: both are named and nothing is saved.
            phone.ShowWhen("ADD NEW", Wait);
            phone.Do("tap ADD NEW");
            phone.ShowWhen("== CreateModifyBeneficiary", Wait);
            phone.Do("type Beneficiary name Petra Klein");
            phone.Do("type Address Oak Street 3");
            phone.Do("type Beneficiary account number 12345");
            phone.Do("tap SAVE BENEFICIARY");
            string refused = phone.ShowWhen("alert:", Wait);
            Assert.Contains("The city is mandatory.", refused);
            Assert.Contains("The account number is not in a valid format.", refused);
            phone.Do("answer Dismiss");
            phone.Do("type City Lindenfeld");
            phone.Do("type Beneficiary account number 300000000000000606");
            phone.Do("tap SAVE BENEFICIARY");
            phone.ShowWhen("The beneficiary was saved.", Wait);
            phone.Do("answer OK");
            string saved = phone.ShowWhen("3. Petra Klein", Wait);
            Assert.Contains("3. Petra Klein | Oak Street 3 | 300000000000000606", saved);

            string picture = Path.Combine(Path.GetTempPath(), "beneficiary-" + Guid.NewGuid().ToString("N") + ".png");
            byte[] bytes = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAEElEQVR4nGM4UcEARwzEcQAU0hQBnsRpbwAAAABJRU5ErkJggg==");
            File.WriteAllBytes(picture, bytes);
            try
            {
                phone.Do("item 3");
                phone.ShowWhen("CHANGE PHOTO", Wait);
                phone.Do("photo " + picture);
                phone.Do("tap CHANGE PHOTO");
                JToken klein = null;
                for (var time = System.Diagnostics.Stopwatch.StartNew(); klein?["image-url"] == null && time.Elapsed < Wait; phone.Do("wait 0.5"))
                    klein = ((JArray)(await this.GetAsync("v1/payment/personal-beneficiaries?name=Klein"))["items"])[0];
                Assert.Equal(bytes, await this.GetBytesAsync("v1/content/dem/documents/" + klein["image-url"] + "/"));
            }
            finally
            {
                File.Delete(picture);
            }

            phone.Do("tap DELETE BENEFICIARY");
            phone.ShowWhen("Delete this beneficiary?", Wait);
            phone.Do("answer OK");
            phone.ShowWhen("The beneficiary was deleted.", Wait);
            phone.Do("answer OK");
            phone.Do("back");
            phone.Do("tap <");
            phone.ShowWhen("Bank templates", Wait);
            phone.Do("tap >");
            string after = phone.ShowWhen("2. Lindenfeld Tennis Club", Wait);
            Assert.DoesNotContain("Petra Klein", after);
        }

        private async Task<JObject> GetAsync(string path)
        {
            using HttpClient client = await this.LoggedInClientAsync();
            return JObject.Parse(await client.GetStringAsync(path));
        }

        private async Task<byte[]> GetBytesAsync(string path)
        {
            using HttpClient client = await this.LoggedInClientAsync();
            return await client.GetByteArrayAsync(path);
        }

        /// <summary>
        /// A client of the bank with the demo user's token, to read what the app left there.
        /// </summary>
        private async Task<HttpClient> LoggedInClientAsync()
        {
            var client = new HttpClient { BaseAddress = new Uri(this.bank.Address) };
            HttpResponseMessage token = await client.PostAsync("connect/token", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "password",
                ["client_id"] = "belneto-mobile",
                ["client_secret"] = "belneto-local-secret",
                ["username"] = "ana.novak",
                ["password"] = "Retail-2222"
            }));
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", (string)JObject.Parse(await token.Content.ReadAsStringAsync())["access_token"]);
            return client;
        }
    }
}
