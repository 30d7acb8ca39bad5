/*
 * Holds one Visio drawing's record in memory: its identifiers, approval and lock strings, raw
 * drawing bytes, and the substation, template and stencil set it belongs to. Both constructors
 * leave every reference member except the byte data non-null, so callers can read the
 * stencil-derived name lists right away. Those name lists are rebuilt from the stencil list on
 * each read.
 */
using System;
using System.Collections.Generic;

namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// VisioImage数据实体类
    /// </summary>
    public class VisioImage
    {
        /// <summary>
        /// Strings start empty rather than null, and the approval status starts at "Irregular".
        /// </summary>
        public VisioImage()
        {
            VisioID = "";
            VisioName = "";
            VisioType = "";
            ApproveStatus = "Irregular";
            LockPerson = "";
            Substation = new SubstationInfo();
            Template = new TemplateInfo();
            Stencils = new List<StencilInfo>();
            VisioStatus = VisioStatus.New;
        }


        /// <summary>
        /// Copies only the five string fields from imageInfo, which must not be null; the related
        /// objects and the stencil list start fresh and empty, and status is New whatever the
        /// source held.
        /// </summary>
        public VisioImage(VisioImageInfo imageInfo)
        {
            VisioID = imageInfo.VisioID;
            VisioName = imageInfo.VisioName;
            VisioType = imageInfo.VisioType;
            ApproveStatus = imageInfo.ApproveStatus;
            LockPerson = imageInfo.LockPerson;
            Substation = new SubstationInfo();
            Template = new TemplateInfo();
            Stencils = new List<StencilInfo>();
            VisioStatus = VisioStatus.New;
        }

        /// <summary>
        /// VisioID
        /// </summary>		
        private string visioID;
        public virtual string VisioID
        {
            get { return visioID; }
            set { visioID = value; }
        }

        /// <summary>
        /// VisioName
        /// </summary>		
        private string visioName;
        public virtual string VisioName
        {
            get { return visioName; }
            set { visioName = value; }
        }

        /// <summary>
        /// 图形类型
        /// </summary>		
        private string visioType;
        public virtual string VisioType
        {
            get { return visioType; }
            set { visioType = value; }
        }

        /// <summary>
        /// VisioImage
        /// </summary>

        private byte[] visioImageData;
        /// <summary>
        /// Neither constructor sets this, so it is null until assigned.
        /// </summary>
        public byte[] VisioImageData
        {
            get { return visioImageData; }
            set { visioImageData = value; }
        }

        /// <summary>
        /// 审核状态，只有正确状态的图形才能发布
        /// </summary>		
        private string approveStatus;
        public virtual string ApproveStatus
        {
            get { return approveStatus; }
            set { approveStatus = value; }
        }

        /// <summary>
        /// 图形锁定人，发布后为：已发布
        /// </summary>		
        private string lockPerson;
        public virtual string LockPerson
        {
            get { return lockPerson; }
            set { lockPerson = value; }
        }

        /// <summary>
        /// 变电站
        /// </summary>		
        private SubstationInfo substation;
        public virtual SubstationInfo Substation
        {
            get { return substation; }
            set { substation = value; }
        }

        /// <summary>
        /// 模板信息
        /// </summary>		
        private TemplateInfo template;
        public TemplateInfo Template
        {
            get { return template; }
            set { template = value; }
        }

        /// <summary>
        /// 模具集
        /// </summary>		
        private List<StencilInfo> stencils;
        /// <summary>
        /// The two name lists below read this field directly, so assigning null here makes them
        /// throw NullReferenceException.
        /// </summary>
        public List<StencilInfo> Stencils
        {
            get { return stencils; }
            set { stencils = value; }
        }

        private VisioStatus visioStatus;
        public VisioStatus VisioStatus
        {
            get { return visioStatus; }
            set { visioStatus = value; }
        }

        /// <summary>
        /// Kept separately from LockPerson and ApproveStatus; nothing in this class keeps them in
        /// step.
        /// </summary>
        private Boolean isPublished;
        public Boolean IsPublished
        {
            get { return isPublished; }
            set { isPublished = value; }
        }
        //扩展属性
        /// <summary>
        /// 模具集名称集合
        /// </summary>
        public List<string> StencilsGroupNames
        {
            get
            {
                // A new list is built on every read, so edits to the returned list never reach
                // Stencils; order follows the stencil list, e.g. stencils with display names A and
                // B give [A, B].
                List<string> groupNames = new List<string>();
                foreach (StencilInfo item in stencils)
                {
                    groupNames.Add(item.DisplayName);
                }
                return groupNames;
            }
        }
        /// <summary>
        /// 模具集文件集合
        /// </summary>
        public List<string> StencilsFileNames
        {
            get
            {
                // Same pattern as the group names, but it takes StencilsName, giving one file name
                // per stencil in list order, duplicates included.
                List<string> fileNames = new List<string>();
                foreach (StencilInfo item in stencils)
                {
                    fileNames.Add(item.StencilsName);
                }
                return fileNames;
            }
        }

    }
}
