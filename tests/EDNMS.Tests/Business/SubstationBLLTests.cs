/*
 * Runs the substation business layer against the live database: a name can be created once and
 * only renamed onto a free name, and a station counts as having a drawing only after one of its
 * drawings is released.
 */
using System;
using System.Linq;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.DAL;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class SubstationBLLTests
    {
        private readonly SubstationBLL bll = new SubstationBLL();

        [Fact]
        public void ASubstationIsCreatedAndRenamedUnderAFreeNameOnly()
        {
            // GUID suffixes make both names new on every run, so the first existence check is
            // false.
            string name = "变电站" + Guid.NewGuid(), other = "变电站" + Guid.NewGuid();
            Assert.False(bll.IsExistSubstation(name));
            Assert.True(bll.CreateSubstation(name));
            Assert.True(bll.IsExistSubstation(name));
            // A repeat create throws a plain Exception whose message wraps the name in "err:" and
            // "重复".
            Assert.Equal("err:" + name + "重复", Assert.Throws<Exception>(() => bll.CreateSubstation(name)).Message);

            SubstationInfo station = bll.GetAllSubstations().Single(s => s.StationName == name);
            Assert.True(bll.CreateSubstation(other));
            Assert.Throws<Exception>(() => bll.RenameSubstation(station.StationID, other));
            Assert.True(bll.RenameSubstation(station.StationID, name + "改"));
            Assert.True(bll.IsExistSubstation(name + "改"));
        }

        [Fact]
        public void OnlyAReleasedDrawingCountsAsTheStationsDrawing()
        {
            VisioImageInfo drawing = VisioImageDALTests.NewDrawing(Guid.NewGuid().ToString(), "已创建");
            Assert.False(bll.HasVisioImageByStationID(drawing.StationID));
            // Only this release, made with a null transaction, flips the answer; the drawing made
            // with status "已创建" does not count on its own.
            new VisioImageDAL().ReleaseImage(drawing.VisioID, null);
            Assert.True(bll.HasVisioImageByStationID(drawing.StationID));
        }
    }
}
