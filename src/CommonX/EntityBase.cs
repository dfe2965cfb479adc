using System.Collections.Generic;

namespace NavInfrastructure
{
    /// <summary>
    /// Base of the navigation hierarchy. Every field is a plain value with no change notification,
    /// so a binding will not see edits made after it reads them.
    /// </summary>
    public class EntityBase
    {
        private int _idEntity;
        private string _title;
        private string _icon;
        private string _description;
        /// <summary>
        /// Parent links upward only. Nothing here keeps it in step with a parent Catalog's
        /// SubEntity.
        /// </summary>
        private EntityBase _parent;

        /// <summary>
        /// Получает или задает Id элемента
        /// </summary>
        public int IDEntity
        {
            get { return _idEntity; }
            set { _idEntity = value; }
        }

        /// <summary>
        /// Получает или задает заголовок элемента
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// Получает или задает иконку для элемента страницы(по умолчанию 20х20) 
        /// </summary>
        public string Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        /// <summary>
        /// Получает или задает описание элемента
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Получает или задает родительский элемент
        /// </summary>
        public EntityBase Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        // Summary:
        //     Возвращает строку, представляющую текущий объект.
        public override string ToString()
        {
            // Description wins when it has text. Otherwise the Title is returned, which can itself
            // be null.
            if (string.IsNullOrEmpty(this.Description))
            {
                return this.Title;
            }

            return this.Description;
        }
    }

    /// <summary>
    /// Представляет базовый класс для выстраивания иерархии элементов.
    /// </summary>
    public class Catalog : EntityBase
    {
        /// <summary>
        /// Stays null until assigned, so callers must treat null as "no children".
        /// </summary>
        private IEnumerable<EntityBase> _subEntity;

        /// <summary>
        /// Получает или задает внутренние (вложенные) элементы. 
        /// </summary>
        public IEnumerable<EntityBase> SubEntity
        {
            get { return _subEntity; }
            set { _subEntity = value; }
        }
    }

}
