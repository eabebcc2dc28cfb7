/* Stand-in for the GeneXus runtime: namespaces that the generated files import but take nothing from.
   Each holds one empty class so that it exists. */
namespace GeneXus.Cache { public class GxCacheNamespace { } }
namespace GeneXus.DataAccess { public class GxDataAccessNamespace { } }
namespace GeneXus.Http { public class GxHttpNamespace { } }
namespace GeneXus.Http.Client { public class GxHttpClientNamespace { } }
namespace GeneXus.Mail { public class GxMailNamespace { } }
namespace GeneXus.Metadata { public class GxMetadataNamespace { } }
namespace GeneXus.Reorg { public class GxReorgNamespace { } }
namespace GeneXus.Resources { public class GxResourcesNamespace { } }
namespace GeneXus.Web { public class GxWebNamespace { } }
namespace GeneXus.Webpanels { public class GxWebpanelsNamespace { } }
namespace GeneXus.XML { public class GxXmlNamespace { } }
