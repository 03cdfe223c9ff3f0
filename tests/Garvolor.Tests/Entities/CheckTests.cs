using System;
using Garvolor.Dalnoria.Entities;
using Xunit;

namespace Garvolor.Tests.Entities
{
    public class CheckTests
    {
        public CheckTests() { EntityServicesDb.Init(); }

        [Theory]
        [InlineData("own", false)]      // editing the row that holds the value
        [InlineData("other", true)]     // editing another row
        [InlineData("new", true)]       // adding a row
        [InlineData("unknown", false)]  // value nobody has
        public void CheckValueIsExist_on_the_login_email(string who, bool exists)
        {
            var tag = EntityServicesDb.Tag();
            var adv = LookupTests.NewAdvertiser(tag);
            string value = who == "unknown" ? "nobody" + tag + "@example.com" : adv.LoginAccountEmail;
            long id = who == "own" ? adv.ID : who == "other" ? adv.ID + 100000 : 0;
            Assert.Equal(exists, Advertisers.CheckValueIsExist(Advertisers._.LoginAccountEmail, value, id));
        }

        [Theory]
        [InlineData("same", 0)]
        [InlineData("changed", 1)]
        [InlineData("deleted", 2)]
        public void CheckDataIsModified_compares_with_the_stored_row(string change, int expected)
        {
            var adv = LookupTests.NewAdvertiser(EntityServicesDb.Tag());
            var seen = new Advertisers { ID = adv.ID, ModifiedOn = adv.ModifiedOn };
            if (change == "changed") EntityServicesDb.Scalar("UPDATE Advertisers SET ModifiedOn = DATEADD(minute, 5, ModifiedOn) WHERE ID = " + adv.ID);
            if (change == "deleted") EntityServicesDb.Scalar("UPDATE Advertisers SET DeletionStateCode = 1 WHERE ID = " + adv.ID);
            Assert.Equal(expected, Advertisers.CheckDataIsModified(seen));
        }

        [Theory]
        [InlineData("code", "own-other-id", true, 2)]
        [InlineData("name", "own-other-id", true, 1)]
        [InlineData("both", "own-id", false, 0)]
        [InlineData("none", "own-other-id", false, 0)]
        public void EmailTemplate_CheckExists_names_the_clashing_column(string clash, string idKind, bool exists, int column)
        {
            var tag = EntityServicesDb.Tag();
            var t = new EmailTemplate { TemplateCode = "C" + tag, TemplateName = "N" + tag, EmailSubject = "s", EmailContent = "c",
                                        IsEffective = true, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now };
            t.Insert();
            string code = clash == "code" || clash == "both" ? t.TemplateCode : "X" + tag;
            string name = clash == "name" || clash == "both" ? t.TemplateName : "Y" + tag;
            int columnIndex = 0;
            Assert.Equal(exists, EmailTemplate.CheckExists(name, code, idKind == "own-id" ? t.ID : t.ID + 100000, ref columnIndex));
            Assert.Equal(column, columnIndex);
        }
    }
}
