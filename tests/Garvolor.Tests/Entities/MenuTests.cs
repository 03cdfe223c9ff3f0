using System;
using System.Linq;
using Garvolor.Dalnoria.Entities;
using Xunit;

namespace Garvolor.Tests.Entities
{
    public class MenuTests
    {
        public MenuTests() { EntityServicesDb.Init(); }

        internal static SystemApplication NewApp(string tag)
        {
            var app = new SystemApplication { AppCode = "app" + tag, AppName = "App " + tag, IsEffective = true, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now };
            app.Insert();
            return app;
        }

        static Module NewModule(SystemApplication app, string code, long parentId, int sort, bool show = true)
        {
            var m = new Module { Code = code, Name = code, ParentID = parentId, SystemApplicationID = app.ID, ModuleCategory = "M", NodeLevel = parentId > 0 ? 2 : 1,
                                 IsShow = show, IsEffective = true, SortCode = sort, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now };
            m.Insert();
            return m;
        }

        [Fact]
        public void Menus_of_an_application_and_the_module_drop_downs()
        {
            var tag = EntityServicesDb.Tag();
            var app = NewApp(tag);
            var p1 = NewModule(app, "P1" + tag, 0, 2);
            var p2 = NewModule(app, "P2" + tag, -1, 1);
            NewModule(app, "P3" + tag, 0, 0, show: false);
            NewModule(app, "ModuleList", p1.ID, 1);
            var c2 = NewModule(app, "C2" + tag, p1.ID, 2);

            Assert.Equal(new[] { p2.ID, p1.ID }, Module.GetParentModulesByApplicationCode(app.AppCode).Select(m => m.ID).ToArray());
            Assert.Empty(Module.GetParentModulesByApplicationCode("none" + tag));
            Assert.Equal(new[] { "ModuleList", c2.Code }, Module.GetChildModulesByParentID(p1.ID, "SuperOSSAdmin").Select(m => m.Code).ToArray());
            Assert.Equal(new[] { c2.Code }, Module.GetChildModulesByParentID(p1.ID, "someone").Select(m => m.Code).ToArray());

            var parents = Module.GetAllModule(null, p1.ID, "Mm");
            Assert.Equal("-1", parents[0].Value);
            Assert.False(parents[0].Selected);
            Assert.True(parents.Single(i => i.Value == p1.ID.ToString()).Selected);
            var children = Module.GetAllModule(null, 0, "Mp");
            Assert.Contains(children, i => i.Value == c2.ID.ToString());
            Assert.DoesNotContain(children, i => i.Value == p1.ID.ToString());
            Assert.True(Module.GetAllModule(c2, 0, "M")[0].Selected == false && Module.GetAllModule(c2, 0, "M").Single(i => i.Value == p1.ID.ToString()).Selected);
        }

        [Fact]
        public void Role_and_application_drop_downs()
        {
            var tag = EntityServicesDb.Tag();
            var role = new SystemRole { RoleName = "R" + tag, IsEffective = true, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now };
            role.Insert();
            new SystemRole { RoleName = "Gone" + tag, IsEffective = true, DeletionStateCode = true, CreatedOn = DateTime.Now, ModifiedOn = DateTime.Now }.Insert();
            var roles = SystemRole.GetAllRoles();
            Assert.Equal(role.ID.ToString(), roles.Single(i => i.Text == "R" + tag).Value);
            Assert.DoesNotContain(roles, i => i.Text == "Gone" + tag);
            Assert.True(SystemRole.CheckExists("R" + tag, role.ID + 1));
            Assert.False(SystemRole.CheckExists("R" + tag, role.ID));

            var app = NewApp(tag);
            var apps = SystemApplication.GetAllSystemApplication(app.ID);
            Assert.False(apps[0].Selected);
            Assert.True(apps.Single(i => i.Value == app.ID.ToString()).Selected);
            Assert.Equal("App " + tag, apps.Single(i => i.Value == app.ID.ToString()).Text);
            Assert.True(SystemApplication.GetAllSystemApplication(0)[0].Selected);
        }
    }
}
