using System;
using System.Collections.Generic;
using System.Linq;
using CyneRex.InterfacesLibrary.Enums.Log;
using Xunit;

namespace CyneRex.LogLibrary.Tests
{
    public class InternalErrorTests
    {
        [Fact]
        public void PutErrorStoresRecordsPerKeyAndRaisesEvents()
        {
            var task = Guid.NewGuid();
            var other = Guid.NewGuid();
            var putted = new List<InternalErrorStruct>();
            Action<InternalErrorStruct> handler = e => { if (e.AssociatedGuid == task) putted.Add(e); };
            InternalError.ErrorPutted += handler;
            try
            {
                InternalError.PutError(InternalErrorStruct.ErrorType.Error, "Module", "first", Guid.Empty, task, "label", LogColor.Red);
                InternalError.PutError(InternalErrorStruct.ErrorType.Message, "Module", "second", task, "label");
                InternalError.PutError(InternalErrorStruct.ErrorType.Warning, "Module", "other", other, "label");
            }
            finally
            {
                InternalError.ErrorPutted -= handler;
            }

            var stored = InternalError.GetErrors(new[] { task });
            Assert.Equal(new[] { "first", "second" }, stored.Select(e => e.ErrorMessage));
            Assert.Equal(LogColor.Red, stored[0].BackColorType);
            Assert.Equal(InternalErrorStruct.ErrorType.Message, stored[1].TypeOfError);
            Assert.Equal(2, putted.Count);
            Assert.Contains(InternalError.GetErrors(), e => e.AssociatedGuid == other);

            InternalError.ClearSpecialErrors(new[] { stored[0].Id });
            Assert.Equal(new[] { "second" }, InternalError.GetErrors(new[] { task }).Select(e => e.ErrorMessage));
        }

        [Fact]
        public void PutErrorsGroupsTheBatchByKeyAndKeepsTheCap()
        {
            var task = Guid.NewGuid();
            var arrays = new List<InternalErrorStruct[]>();
            Action<InternalErrorStruct[]> handler = a => { if (a[0].AssociatedGuid == task) arrays.Add(a); };
            InternalError.ErrorArrayPutted += handler;
            InternalError.Init(2, 4);
            try
            {
                InternalError.PutErrors(Enumerable.Range(0, 6).Select(i => new InternalErrorStruct { AssociatedGuid = task, ErrorMessage = "batch" + i }).ToArray());
                Assert.Equal(new[] { "batch3", "batch4", "batch5" }, InternalError.GetErrors(new[] { task }).Select(e => e.ErrorMessage));
                Assert.Equal(6, Assert.Single(arrays).Length);

                for (int i = 0; i < 6; i++)
                    InternalError.PutError(InternalErrorStruct.ErrorType.Message, "way", "single" + i, task, "");
                Assert.Equal(new[] { "single2", "single3", "single4", "single5" },
                    InternalError.GetErrors(new[] { task }).Select(e => e.ErrorMessage));

                InternalError.ClearAllErrors();
                Assert.Empty(InternalError.GetErrors());
            }
            finally
            {
                InternalError.ErrorArrayPutted -= handler;
                InternalError.Init(2, 300);
            }
        }

        [Fact]
        public void LongTextIsCutAndMissingKeysAreSkipped()
        {
            var task = Guid.NewGuid();
            InternalError.PutError(InternalErrorStruct.ErrorType.Error, new string('w', 12000), "m", task, "");

            Assert.Equal(10000, InternalError.GetErrors(new[] { task }).Single().ErrorWay.Length);
            Assert.Empty(InternalError.GetErrors(new[] { Guid.NewGuid() }));
        }

        [Fact]
        public void GetErrorTypeMapsLogTypes()
        {
            Assert.Equal(InternalErrorStruct.ErrorType.Error, InternalErrorStruct.GetErrorType(LogType.Error));
            Assert.Equal(InternalErrorStruct.ErrorType.Warning, InternalErrorStruct.GetErrorType(LogType.Warning));
            Assert.Equal(InternalErrorStruct.ErrorType.Message, InternalErrorStruct.GetErrorType(LogType.Info));
        }
    }
}
