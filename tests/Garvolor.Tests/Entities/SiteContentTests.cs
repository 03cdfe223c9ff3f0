using System;
using System.Linq;
using Garvolor.Dalnoria.Entities;
using Xunit;

namespace Garvolor.Tests.Entities
{
    public class SiteContentTests
    {
        public SiteContentTests() { EntityServicesDb.Init(); }

        [Fact]
        public void Notices_of_an_application_through_the_view()
        {
            var tag = EntityServicesDb.Tag();
            var app = MenuTests.NewApp(tag);
            var ids = new long[4];
            for (int i = 0; i < 4; i++)
            {
                var n = new Notice { NoticeType = 2, Subject = "S" + i + tag, Summary = "sum", Content = "c", PublishTime = DateTime.Now, IsTop = i == 0,
                                     IsEffective = true, DeletionStateCode = i == 3, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now };
                n.Insert();
                new NoticeInApplication { NoticeID = n.ID, SystemApplicationID = app.ID }.Insert();
                ids[i] = n.ID;
            }

            Assert.Equal(3, VwNotice.GetTotal(app.AppCode, 2));
            Assert.Equal(0, VwNotice.GetTotal(app.AppCode, 1));
            Assert.Equal(new[] { ids[2], ids[1] }, VwNotice.GetTopData(app.AppCode, 2, "ID desc", 2).Select(n => n.ID).ToArray());
            Assert.Equal(new[] { ids[0], ids[1] }, VwNotice.GetPager(app.AppCode, 2, "ID asc", 1, 2).Select(n => n.ID).ToArray());
            Assert.Equal(new[] { ids[2] }, VwNotice.GetPager(app.AppCode, 2, "ID asc", 2, 2).Select(n => n.ID).ToArray());
            Assert.Equal(new[] { ids[0], ids[1], ids[2] }, VwNotice.GetPagerData(app.AppCode, 2, "ID asc", 0, 10).Select(n => n.ID).ToArray());
            Assert.All(VwNotice.GetPagerData(app.AppCode, 2, "ID asc", 0, 10), n => Assert.Equal(app.AppCode, n.AppCode));
            Assert.Throws<ArgumentException>(() => VwNotice.GetTopData(app.AppCode, 2, "ID; DELETE FROM Notice", 2));

            Assert.Equal(new[] { ids[3], ids[2] }, Notice.GetTopInfo(2, 2, "ID desc", app.AppCode).Select(n => n.ID).ToArray());
            Assert.Equal(4, Notice.GetAll(2, "ID asc", app.AppCode).Count);
            Assert.Equal("S1" + tag, Notice.GetDetail((int)ids[1]).Subject);
        }

        [Fact]
        public void Contacts_and_partners_of_an_application_through_the_views()
        {
            var tag = EntityServicesDb.Tag();
            var app = MenuTests.NewApp(tag);
            foreach (var sort in new[] { 2, 1 })
            {
                var c = new ContactUs { Title = "T" + sort + tag, Tel = "1", SortCode = sort, IsEffective = true, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now };
                c.Insert();
                new ContactUsInApplication { ContactUsID = c.ID, SystemApplicationID = app.ID }.Insert();
                long pid = Convert.ToInt64(EntityServicesDb.Scalar("INSERT INTO CooperationPartners (PartnersName, WebSite, SortCode, IsEffective, DeletionStateCode, CreatedOn, ModifiedOn) VALUES ('P" + sort + tag + "', 'http://p', " + sort + ", 1, 0, GETDATE(), GETDATE()) SELECT SCOPE_IDENTITY()"));
                EntityServicesDb.Scalar("INSERT INTO CooperationPartnersInApplication (SystemApplicationID, CooperationPartnersID) VALUES (" + app.ID + ", " + pid + ")");
            }

            Assert.Equal(new[] { "T1" + tag, "T2" + tag }, VwContactUs.GetPagerData(app.AppCode, "SortCode asc", 0, 10).Select(c => c.Title).ToArray());
            Assert.Equal(new[] { "T2" + tag, "T1" + tag }, ContactUs.GetAll("SortCode desc", app.AppCode).Select(c => c.Title).ToArray());
            Assert.Equal(new[] { "P1" + tag, "P2" + tag }, VwCooperationPartners.GetTopData(app.AppCode, "SortCode").Select(p => p.PartnersName).ToArray());
            Assert.Equal(new[] { "P2" + tag }, VwCooperationPartners.GetPagerData(app.AppCode, "SortCode desc", 0, 1).Select(p => p.PartnersName).ToArray());
            Assert.Empty(VwContactUs.GetPagerData("none" + tag, null, 0, 10));
        }

        [Fact]
        public void Graphic_ads_and_display_cases()
        {
            var tag = EntityServicesDb.Tag();
            int top = GraphicAdvertis.FindMaxSortCode() + 10;
            foreach (var (name, sort, effective, deleted) in new[] { ("b", top + 2, true, false), ("a", top + 1, true, false), ("off", top + 3, false, false), ("del", top + 4, true, true) })
                new GraphicAdvertis { IconName = name + tag, IconAddress = "http://i/" + name, SortCode = sort, IsEffective = effective, DeletionStateCode = deleted,
                                      CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now }.Insert();

            var shown = GraphicAdvertis.FindEffective().Where(g => g.IconName.EndsWith(tag)).ToList();
            Assert.Equal(new[] { "a" + tag, "b" + tag }, shown.Select(g => g.IconName).ToArray());
            Assert.Equal("http://i/a", shown[0].IconAddress);
            Assert.Equal(top + 3, GraphicAdvertis.FindMaxSortCode());   // deleted rows left out
            var a = GraphicAdvertis.FindAll(GraphicAdvertis._.IconName, "a" + tag)[0];
            Assert.False(GraphicAdvertis.CheckExists("a" + tag, a.ID));
            Assert.True(GraphicAdvertis.CheckExists("a" + tag, a.ID + 1));

            new DisplayCase { ShowCaseName = "case" + tag, SortCode = 7, IsEffective = true, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now }.Insert();
            int total = 0;
            Assert.Equal("case" + tag, DisplayCase.SearchDisplayCaseByWhere(ref total, "case" + tag, null, 1, 10).Single().ShowCaseName);
            Assert.Equal(1, total);
            Assert.True(DisplayCase.FindMaxSortCode() >= 7);
        }
    }
}
