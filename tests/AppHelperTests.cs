/*
 * Tests the database helper and the object serializer. Each database test builds its own temporary
 * file through NewDb and seeds two tables with NoExecSqlList. It then queries the file with
 * ExecSql, ExecSqlList or OneExecSql and compares rows, keys and cells. The GUID in each file name
 * keeps tests from sharing rows, so they can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using AppHelper;
using Xunit;

namespace Tests
{
    public class AppHelperTests
    {
        /// <summary>
        /// Its three fields (an int, a string and a list) are each compared after the round trip.
        /// </summary>
        [Serializable]
        public class Sample
        {
            public int Number;
            public string Name;
            public List<float> Values = new List<float>();
        }

        /// <summary>
        /// A new database file (an empty file is an empty SQLite database) with two small tables.
        /// </summary>
        private static DbOleCtrl NewDb()
        {
            string path = Path.Combine(Path.GetTempPath(), "apphelper-" + Guid.NewGuid().ToString("N") + ".mdb");
            File.WriteAllBytes(path, new byte[0]);
            DbOleCtrl db = new DbOleCtrl(DbOpt.GetDBTypeString("", path, "", "", DataBaseUseType.DATA_BASE_TYPE_USE_ACCESS_MDB));
            // The seed must succeed, or later assertions would fail for the wrong reason. DevList
            // gets two rows so that the where clause on enable keeps exactly one.
            Assert.True(db.NoExecSqlList(new List<string>
            {
                "create table DevList (proid integer primary key, devname text, enable text)",
                "insert into DevList values (16909058, 'A', 'T')",
                "insert into DevList values (16909057, 'B', 'F')",
                "create table Param (proid integer, parmname text, defvalue text)",
                "insert into Param values (16909058, 'Gain', '0.5')",
            }));
            return db;
        }

        [Fact]
        public void ExecSqlReturnsTheRowsOfTheWhereClause()
        {
            DataTable dt = NewDb().ExecSql("select * from DevList where enable='T'");
            Assert.Single(dt.Rows);
            Assert.Equal("A", dt.Rows[0]["devname"]);
            // The provider may return proid as any numeric type, so it is compared through its
            // string form as an unsigned value.
            Assert.Equal(16909058u, Convert.ToUInt32(dt.Rows[0]["proid"].ToString()));
        }

        [Fact]
        public void ExecSqlWithKeyCarriesThePrimaryKey()
        {
            Assert.Equal("proid", NewDb().ExecSql("select * from DevList", true).PrimaryKey[0].ColumnName);
        }

        [Fact]
        public void ExecSqlListGivesOneTablePerQuery()
        {
            DataSet ds = NewDb().ExecSqlList(new List<string> { "select * from DevList", "select * from Param where proid=16909058" });
            Assert.Equal(2, ds.Tables.Count);
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            Assert.Equal("Gain", ds.Tables[1].Rows[0]["parmname"]);
        }

        [Fact]
        public void OneExecSqlGivesTheFirstCellOrEmpty()
        {
            DbOleCtrl db = NewDb();
            Assert.Equal("16909058", db.OneExecSql("select Max(proid) from DevList"));
            // Max over no rows gives a null cell, which OneExecSql returns as an empty string.
            Assert.Equal("", db.OneExecSql("select Max(proid) from DevList where enable='X'"));
        }

        [Fact]
        public void NoExecSqlListKeepsNothingWhenOneStatementFails()
        {
            DbOleCtrl db = NewDb();
            // The delete runs first and then the insert into a missing table fails. A count of 1
            // afterwards shows that the delete was rolled back along with it.
            Assert.False(db.NoExecSqlList(new List<string> { "delete from Param", "insert into Nowhere values (1)" }));
            Assert.Equal("1", db.OneExecSql("select count(*) from Param"));
        }

        [Fact]
        public void ObjHelperRoundTrip()
        {
            Sample s = new Sample { Number = 5, Name = "set" };
            s.Values.Add(1.5f);
            Sample back = (Sample)ObjHelper.DeserializeObject(ObjHelper.SerializeObject(s));
            Assert.Equal(5, back.Number);
            Assert.Equal("set", back.Name);
            Assert.Equal(new List<float> { 1.5f }, back.Values);
        }
    }
}
