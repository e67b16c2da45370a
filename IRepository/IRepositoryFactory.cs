/*
 * Builds repository and database-manager objects by reflection from the RepositorySQLite assembly,
 * which is loaded once when the class is first used. Each public getter passes a bare type name to
 * CreateInstance, which adds the namespace prefix and instantiates the type.
 */
namespace IRepository
{
    public class IRepositoryFactory
    {
        // 反射程序集 
        static readonly System.Reflection.Assembly assembly = System.Reflection.Assembly.Load(AssemblyNamespace);
        /// <summary>
        ///  程序集名称
        /// </summary>
        private const string AssemblyNamespace = "RepositorySQLite";

        private const string AssemblyName = "RepositorySQLite";
        /// <summary>
        /// 检测文件存储接口
        /// </summary>
        /// <returns></returns>
        public static IRecordDetailRepository GetDetectFileRepository()
        {
            // If the type is missing or doesn't implement the interface, the as cast returns null
            // instead of throwing.
            return CreateInstance("RecordDetailRepository") as IRecordDetailRepository;
        }

        public static IRecordInfoRepository GetMarkInfoRepository()
        {
            return CreateInstance("RecordInfoRepository") as IRecordInfoRepository;
        }

        public static IDBManager GetDBManager()
        {
            return CreateInstance("SQLiteDBManager") as IDBManager;
        }

        /// <summary>
        /// 创建实体
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns></returns>
        private static object CreateInstance(string typeName)
        {
            // The name match ignores case, and the type needs a public parameterless constructor.
            return assembly.CreateInstance(string.Format("{0}.{1}", AssemblyNamespace, typeName), true);
        }

        public static object CreateInstance(string typeName, string dbName)
        {

            // Passes dbName as the only constructor argument and returns the raw object, so the
            // caller must cast it.
            return assembly.CreateInstance(string.Format("{0}.{1}", AssemblyNamespace, typeName), true, System.Reflection.BindingFlags.CreateInstance, null, new object[] { dbName }, null, null);
        }
    }
}
