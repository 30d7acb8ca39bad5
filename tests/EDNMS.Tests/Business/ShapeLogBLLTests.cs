/*
 * Tests ShapeLogBLL's log of shapes. Entries are grouped by ShapeType in ShapeTypeCollection, and
 * each group keeps its shapes in ShapeColloction. Logging a shape again updates the object already
 * stored instead of adding a second entry.
 */
using System;
using MELNEMEX.EDNMS.Business;
using MELNEMEX.EDNMS.Entity;
using Xunit;

namespace EDNMS.Tests
{
    public class ShapeLogBLLTests
    {
        [Fact]
        public void ALoggedShapeKeepsOneEntryWhoseStatusFollowsTheLastLog()
        {
            // A unique type name that has no device table.
            string shapeType = "无此设备" + Guid.NewGuid().ToString("N");
            ShapeLogBLL log = new ShapeLogBLL();
            ShapeLogInfo shape = new ShapeLogInfo { ShapeType = shapeType, ShapeID = "Sheet.7", ShapeGuid = Guid.NewGuid().ToString() };

            // IsLogged answers whether the log holds the shape (its callers ask "is it logged?")
            Assert.False(log.IsLogged(shape));
            log.AddLog(shape);
            Assert.True(log.IsLogged(shape));
            // A shape logged without a status set reads back as NewShape.
            Assert.Equal(ShapeStatus.NewShape, log.GetShape(shapeType, "Sheet.7").ShapeStatus);

            ShapeLogInfo again = new ShapeLogInfo { ShapeType = shapeType, ShapeID = "Sheet.7", ShapeGuid = shape.ShapeGuid, ShapeStatus = ShapeStatus.DeleteShape };
            // Same type, ShapeID and GUID: the entry count stays one, the first object is kept,
            // and it takes the new DeleteShape status.
            log.AddLog(again);
            Assert.Single(log.ShapeTypeCollection[shapeType].ShapeColloction);
            Assert.Same(shape, log.GetShape(shapeType, "Sheet.7"));
            Assert.Equal(ShapeStatus.DeleteShape, shape.ShapeStatus);

            // a shape type without a device table is logged with no table name
            Assert.Equal(string.Empty, log.ShapeTypeCollection[shapeType].ShapeTableName);
            // The same GUID under another type does not count as logged, and a lookup under that
            // type gives null.
            Assert.False(log.IsLogged(new ShapeLogInfo { ShapeType = "其他", ShapeGuid = shape.ShapeGuid }));
            Assert.Null(log.GetShape("其他", "Sheet.7"));
        }
    }
}
