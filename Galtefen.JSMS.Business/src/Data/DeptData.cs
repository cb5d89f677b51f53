/*
 * Finds product departments by id, name or code and lists, reloads or saves them all, all through
 * the one XPO session given at construction. Every access to the storage property builds a fresh
 * query on that session, so each call queries anew and returns objects owned by that session.
 */
using DevExpress.Xpo;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Data
{
    public class DeptData
    {
        private Session _session;

        public DeptData(Session s)
        {
            _session = s;
        }

        /**************************************/
        /******* Basic Data Functions *********/
        /**************************************/
        public XPQuery<ProductDepartment> deptStorage
        {
            get { return new XPQuery<ProductDepartment>(_session); }
        }


        public ProductDepartment getDepartmentById(int id)
        {
            return deptStorage.FirstOrDefault(vnd => vnd.id == id);
        }

        public ProductDepartment getDepartmentByName(string name)
        {
            // Returns null when no department has this name; when several share it, only the first
            // one returned is used.
            return deptStorage.FirstOrDefault(vnd => vnd.name == name);
        }

        public ProductDepartment getDepartementByCode(string code)
        {
            return deptStorage.FirstOrDefault(vnd => vnd.code == code);
        }

        internal List<ProductDepartment> getAllDepartments()
        {
            return deptStorage.ToList();
        }

        internal void reload()
        {
            foreach (ProductDepartment e in deptStorage) _session.Reload(e);
        }

        internal void SaveAll()
        {
            foreach (ProductDepartment e in deptStorage) e.Save();
        }
    }
}
