namespace ValdaLor.Code
{
    /// <summary>
    /// Minimal ID/Name pair. Search accepts every text, null included, so filtering by it never
    /// drops an entity.
    /// </summary>
    public class Entity : IEntity
    {
        private int id;
        /// <summary>
        /// 标识列.
        /// </summary>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        private string name;
        /// <summary>
        /// 实体名称.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Leaves ID at 0 and Name null until they are set.
        /// </summary>
        public Entity()
        { 
        }

        public Entity(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }
        /// <summary>
        /// 用于模糊查询时判断是否满足查询条件.
        /// </summary>
        /// <param name="text">查询文本</param>
        /// <returns>是否满足查询条件.</returns>
        public bool Search(string text)
        { 
            //所有数据.
            return true;
        }

        /// <summary>
        /// 换成字符串.
        /// </summary>
        /// <returns>实体名称.</returns>
        public override string ToString()
        {
            // Returns null while Name is unset, so a control showing items through ToString gets
            // nothing to display.
            return Name;
        }
    }

    /// <summary>
    /// 可绑定实体接口.
    /// </summary>
    public interface IEntity
    {

        /// <summary>
        /// 标识列.
        /// </summary>
        int ID { set; get; }

        /// <summary>
        /// 唯一列名称.
        /// </summary>
        string Name { set; get; }

    }
}
