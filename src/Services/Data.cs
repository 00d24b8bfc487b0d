namespace Services
{
    public class Data
    {
        /// <summary>
        /// Fills the gallery lists of every entry in the static ServiceCategories from the
        /// "gallery" configuration section. That section is read as category label, then media kind
        /// ("images", "videos", "shorts"), then a list of strings. Because the lists are static,
        /// each new Data instance overwrites what an earlier one set.
        /// </summary>
        public Data(IConfiguration configuration)
        {
            var galleryData = configuration.GetSection("gallery").Get<Dictionary<string, Dictionary<string, List<string>>>>();

            foreach (var serviceCategory in ServiceCategories)
            {
                // Image entries are relative file names, and each name is joined under both
                // folders. For "Modeling" and "a.jpg" this gives
                // "data/imgs-and-videos/categories/Modeling/a.jpg" and
                // "data/imgs-and-videos/categories_small/Modeling/a.jpg", so the small copy must
                // use the same name.
                var prefix = "data/imgs-and-videos/categories";
                var smallPrefix = "data/imgs-and-videos/categories_small";

                var label = serviceCategory.Label;

                // The lookup uses the exact label text. A config key spelled differently from a
                // Label leaves that category with three empty lists.
                if (galleryData.ContainsKey(label))
                {
                    if (galleryData[label].ContainsKey("images"))
                    {
                        serviceCategory.GalleryImages = galleryData[label]["images"].Select(path => new GalleryImageData()
                        {
                            Image = $"{prefix}/{label}/{path}",
                            SmallImage = $"{smallPrefix}/{label}/{path}",
                        }).ToList();
                    }
                    else
                    {
                        serviceCategory.GalleryImages = new List<GalleryImageData>();
                    }

                    if (galleryData[label].ContainsKey("videos"))
                    {
                        // Video strings are kept exactly as configured. Span is not set here, so
                        // it stays at its default of 0.
                        serviceCategory.GalleryVideos = galleryData[label]["videos"].Select(videoLink => new GalleryVideoData()
                        {
                            Video = videoLink
                        }).ToList();
                    }
                    else
                    {
                        serviceCategory.GalleryVideos = new List<GalleryVideoData>();
                    }

                    if (galleryData[label].ContainsKey("shorts"))
                    {
                        // Shorts reuse GalleryVideoData; only the list they are stored in sets
                        // them apart from videos.
                        serviceCategory.GalleryShorts = galleryData[label]["shorts"].Select(videoLink => new GalleryVideoData()
                        {
                            Video = videoLink
                        }).ToList();
                    }
                    else
                    {
                        serviceCategory.GalleryShorts = new List<GalleryVideoData>();
                    }
                }
                else
                {
                    // After construction every category in the list has non-null lists, so
                    // consumers need no null check once a Data has been built.
                    serviceCategory.GalleryImages = new List<GalleryImageData>();
                    serviceCategory.GalleryVideos = new List<GalleryVideoData>();
                    serviceCategory.GalleryShorts = new List<GalleryVideoData>();
                }
            }
        }

        /// <summary>
        /// This list is static and shared, and the constructor changes these objects in place. Each
        /// Label is also a key in the gallery configuration and a folder name in the image paths.
        /// </summary>
        public static List<ServiceCategoryData> ServiceCategories = new List<ServiceCategoryData>()
        {
            new ServiceCategoryData("data/imgs-and-videos/services/MotionGraphics.jpg", "Motion Graphics"),
            new ServiceCategoryData("data/imgs-and-videos/services/SocialMedia.jpg", "Social Media"),
            new ServiceCategoryData("data/imgs-and-videos/services/3dAnimation.jpg", "3D Animation"),
            new ServiceCategoryData("data/imgs-and-videos/services/Modeling.jpg", "Modeling"),
            new ServiceCategoryData("data/imgs-and-videos/services/Rigging.jpg", "Rigging") ,
            new ServiceCategoryData("data/imgs-and-videos/services/2dAnimation.jpg", "2D Animation"),
        };

        /// <summary>
        /// Each entry pairs a section heading with the component type used for that section.
        /// </summary>
        public static List<SectionData> Sections = new List<SectionData>()
        {
            new SectionData()
            {
                Label = "About Me",
                ComponentType = typeof(Components.AboutMe),
            },
            new SectionData()
            {
                Label = "Services",
                ComponentType = typeof(Components.ServiceCategoryCards),
            },
            new SectionData()
            {
                Label = "Client Feedback",
                ComponentType = typeof(Components.ClientFeedback),
            },
            new SectionData()
            {
                Label = "Contact",
                ComponentType = typeof(Components.ContactUs),
            },
        };
    }

    public class ServiceCategoryData
    {
        public string Image { get; }
        public string Label { get; }
        /// <summary>
        /// These three lists stay null until a Data instance has been constructed.
        /// </summary>
        public List<GalleryImageData>? GalleryImages;
        public List<GalleryVideoData>? GalleryVideos;
        public List<GalleryVideoData>? GalleryShorts;

        public ServiceCategoryData(string image, string label)
        {
            Image = image;
            Label = label;
        }
    }

    public class GalleryVideoData
    {
        public string Video { get; set; }
        /// <summary>
        /// No code shown here assigns this, so it stays 0 for every video built by Data.
        /// </summary>
        public int Span { get; set; }
    }
}
