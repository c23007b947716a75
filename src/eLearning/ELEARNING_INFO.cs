using System;

namespace eLearning
{
    /// <summary>
    /// اطلاعات یک بخش یا صفحه درس
    /// </summary>
    public struct ELEARNING_PART_INFO
    {
        public string cCode;
        public string cTitle;
        public string cValue;
        public int cIndex;
    }

    /// <summary>
    /// اطلاعات دوره آموزشی
    /// </summary>
    public struct ELEARNING_CLASSROOM_INFO
    {
        public int ClassID;
        public int SecID;
        public string ClassTitle;
        public string ClassDescription;
        public string[] LessonTitles;
        public string[] LessonDescriptions;
    }
}
